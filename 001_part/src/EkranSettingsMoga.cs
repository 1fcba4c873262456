/*
 * Moves a gamepad highlight over eight settings controls, indexed as the field comment lists. Up
 * and down route through the slider at 5: controls 1-4 lead down to it, and 6 is reached below it.
 * Left and right walk the whole list in index order. A sends the message named for the highlighted
 * control to the parent, and B always backs out.
 */
using UnityEngine;

public class EkranSettingsMoga : MonoBehaviour {
	public GameObject[] MogaDugmici;
	private int indeksaktivnogmoga=1; //0-back, 1-music,2-sounds,3-vibr,4-languages,5-slider,6-fb,7-google plus

	void OnEnable(){
		if (MogaPrvaScena.moga) {
			UkljuciMoga();
		} else {
			IskljuciMoga();
		}
	}
	
	void Aktiviraj(int indeks){
		if (MogaPrvaScena.moga) {
			// A value of 100 leaves the current highlight unchanged and just redraws it; other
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
		// Up from 6 or 7 reaches the slider, up from the slider reaches languages (4), and up from
		// 0-4 reaches back.
		if (indeksaktivnogmoga > 5) {
			indeksaktivnogmoga = 5;
		} 
		else if (indeksaktivnogmoga == 5)
		{
			indeksaktivnogmoga = 4;
		}
		else{
			indeksaktivnogmoga = 0;
		}
		UkljuciMoga ();
	}
	
	void naDole () {	

		// Down from 6 or 7 stays put. Down from the slider goes to 6, from 1-4 it goes to the
		// slider, and from back it goes to music at 1.
		if (indeksaktivnogmoga > 5) {
		} 
		else if (indeksaktivnogmoga == 5)
		{
			indeksaktivnogmoga = 6;
		}
		else if (indeksaktivnogmoga > 0) {
			indeksaktivnogmoga = 5;
		}
		else{
			indeksaktivnogmoga = 1;
		}
		UkljuciMoga ();
	}
	
	void naLevo(){
		if(indeksaktivnogmoga>0){
			indeksaktivnogmoga-=1;
		}
		UkljuciMoga ();
	}
	
	void naDesno(){
		// Right stops at 7 and left stops at 0, so both ends hold.
		if(indeksaktivnogmoga<7){
			indeksaktivnogmoga+=1;
		}
		UkljuciMoga ();
	}
	
	void ADugmePritisnuto(){
		if (indeksaktivnogmoga == 0) {
			transform.parent.gameObject.SendMessage("MogaBack");
		}
		else if (indeksaktivnogmoga == 1) {
			transform.parent.gameObject.SendMessage("MogaMusic");
		}
		else if (indeksaktivnogmoga == 2) {
			transform.parent.gameObject.SendMessage("MogaSounds");
		}
		else if (indeksaktivnogmoga == 3) {
			transform.parent.gameObject.SendMessage("MogaVibration");
		}
		else if (indeksaktivnogmoga == 4) {
			transform.parent.gameObject.SendMessage("MogaJezici");
		}
		else if (indeksaktivnogmoga == 5) {
			transform.parent.gameObject.SendMessage("MogaSlider");
		}
		else if (indeksaktivnogmoga == 6) {
			transform.parent.gameObject.SendMessage("MogaFace");
		}
		else if (indeksaktivnogmoga == 7) {
			transform.parent.gameObject.SendMessage("MogaGooglePlus");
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
