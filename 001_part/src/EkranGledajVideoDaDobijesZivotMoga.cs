/*
 * Gamepad highlight for a two-button prompt: up picks cancel (0), down picks watch video (1), and
 * left and right do nothing. A sends MogaBack or MogaSrce to the parent depending on the index,
 * and B always sends MogaBack.
 */
using UnityEngine;

public class EkranGledajVideoDaDobijesZivotMoga : MonoBehaviour {
	public GameObject[] MogaDugmici;
	private int indeksaktivnogmoga=1; //0-cancel, 1-watch video

	void OnEnable(){
		if (MogaPrvaScena.moga) {
			UkljuciMoga();
		} else {
			IskljuciMoga();
		}
	}
	
	void Aktiviraj(int indeks){
		if (MogaPrvaScena.moga) {
			// A value of 100 leaves the current choice unchanged and just redraws it; other values
			// are taken as the index.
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
		indeksaktivnogmoga=0;
		UkljuciMoga ();
	}
	
	void naDole () {	
		indeksaktivnogmoga=1;
		UkljuciMoga ();
	}
	
	void naLevo(){
		
	}
	
	void naDesno(){

	}
	
	void ADugmePritisnuto(){
		if (indeksaktivnogmoga == 0) {
			transform.parent.gameObject.SendMessage("MogaBack");
		}
		else if (indeksaktivnogmoga == 1) {
			transform.parent.gameObject.SendMessage("MogaSrce");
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
