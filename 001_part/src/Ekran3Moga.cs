/*
 * Keeps one gamepad highlight on a 2x2 grid, with 0 and 1 on the top row and 2 and 3 below. Each
 * move changes the index, and UkljuciMoga then shows only that entry of MogaDugmici. The A button
 * forwards the highlighted choice to the parent object as a named message.
 */
using UnityEngine;

public class Ekran3Moga : MonoBehaviour {
	public GameObject[] MogaDugmici;
	private int indeksaktivnogmoga=2; //0-back, 1-heart, 2-brus, 3-stiven

	void OnEnable(){
		if (MogaPrvaScena.moga) {
			UkljuciMoga();
		} else {
			IskljuciMoga();
		}
	}
	
	void Aktiviraj(int indeks){
		if (MogaPrvaScena.moga) {
			// A value of 100 leaves the highlight where it was and only redraws it; any other
			// value becomes the new index.
			if(indeks == 100){
				indeks=0;
			}
			else{
				indeksaktivnogmoga = indeks;
			}
			UkljuciMoga ();
		}
	}

	void naGore () {	
		// Up from the bottom row goes to the button directly above; the top row stays where it is.
		if (indeksaktivnogmoga == 2) {
			indeksaktivnogmoga = 0;
		} 
		else if(indeksaktivnogmoga == 3){
			indeksaktivnogmoga = 1;
		}
		UkljuciMoga ();
	}
	
	void naDole () {	
		if (indeksaktivnogmoga == 0) {
			indeksaktivnogmoga = 2;
		} 
		else if(indeksaktivnogmoga == 1){
			indeksaktivnogmoga = 3;
		}
		UkljuciMoga ();
	}
	
	void naLevo(){
		// Left moves only from a row's right button (1 or 3).
		if(indeksaktivnogmoga%2==1){
			indeksaktivnogmoga-=1;
		}
		UkljuciMoga ();
	}
	
	void naDesno(){
		// Right moves only from a row's left button (0 or 2).
		if(indeksaktivnogmoga%2==0){
			indeksaktivnogmoga+=1;
		}
		UkljuciMoga ();
	}
	
	void ADugmePritisnuto(){
		// A on index 0 sends the same MogaBack that the B button sends.
		if (indeksaktivnogmoga == 0) {
			transform.parent.gameObject.SendMessage("MogaBack");
		}
		else if (indeksaktivnogmoga == 1) {
			transform.parent.gameObject.SendMessage("MogaSrce");
		}
		else if (indeksaktivnogmoga == 2) {
			transform.parent.gameObject.SendMessage("MogaBrus");
		}
		else if (indeksaktivnogmoga == 3) {
			transform.parent.gameObject.SendMessage("MogaStiven");
		}
	}
	
	void BDugmePritisnuto(){
		transform.parent.gameObject.SendMessage("MogaBack");
	}
	
	
	void UkljuciMoga(){
		IskljuciMoga ();
		MogaDugmici [indeksaktivnogmoga].SetActive (true);
	}
	void IskljuciMoga(){
		for (int i = 0; i < MogaDugmici.Length; i++) {
			MogaDugmici[i].SetActive(false);
		}
	}
}
