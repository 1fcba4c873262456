/*
 * Drives a gamepad highlight over six buttons: back and heart on top, three helpers in a middle
 * row, and play at the bottom. Each move changes indeksaktivnogmoga and redraws through
 * UkljuciMoga. The A button maps the index to a message sent to the parent object.
 */
using UnityEngine;

public class Ekran4Moga : MonoBehaviour {
	public GameObject[] MogaDugmici;
	private int indeksaktivnogmoga=5; //0-back, 1-heart, 2-helper1,3-helper2, 4-helper3, 5-play

	void OnEnable(){
		if (MogaPrvaScena.moga) {
			UkljuciMoga();
		} else {
			IskljuciMoga();
		}
	}
	
	void Aktiviraj(int indeks){
		if (MogaPrvaScena.moga) {
			// A value of 100 leaves the current highlight unchanged and only redraws it; other
			// values are taken as the index.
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
		// Up from play goes to the middle helper, 3. Up from any helper goes to the heart at 1,
		// and 0 and 1 stay put.
		if (indeksaktivnogmoga == 5) {
			indeksaktivnogmoga = 3;
		}
		else if (indeksaktivnogmoga > 1) {
			indeksaktivnogmoga = 1;
		}
		UkljuciMoga ();
	}
	
	void naDole () {	
		// Back drops to the first helper and the heart drops to the last helper; anything else,
		// helpers or play, lands on play.
		if (indeksaktivnogmoga == 0) {
			indeksaktivnogmoga = 2;
		} 
		else if(indeksaktivnogmoga == 1){
			indeksaktivnogmoga = 4;
		}
		else {
			indeksaktivnogmoga = 5;
		}
		UkljuciMoga ();
	}
	
	void naLevo(){
		// Left and right walk the indices in order across rows, clamped to 0-5; for example, right
		// from the heart at 1 reaches helper 2.
		if(indeksaktivnogmoga>0){
			indeksaktivnogmoga-=1;
		}
		UkljuciMoga ();
	}
	
	void naDesno(){
		if(indeksaktivnogmoga<5){
			indeksaktivnogmoga+=1;
		}
		UkljuciMoga ();
	}
	
	void ADugmePritisnuto(){
		if (indeksaktivnogmoga == 0) {
			transform.parent.gameObject.SendMessage("MogaBack");
		}
		else if (indeksaktivnogmoga == 1) {
			transform.parent.gameObject.SendMessage("MogaSrce");
		}
		else if (indeksaktivnogmoga == 2) {
			transform.parent.gameObject.SendMessage("MogaBooster1");
		}
		else if (indeksaktivnogmoga == 3) {
			transform.parent.gameObject.SendMessage("MogaBooster2");
		}
		else if (indeksaktivnogmoga == 4) {
			transform.parent.gameObject.SendMessage("MogaBooster3");
		}
		else if (indeksaktivnogmoga == 5) {
			transform.parent.gameObject.SendMessage("MogaPlay");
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
