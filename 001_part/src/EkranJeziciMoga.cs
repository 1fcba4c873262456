/*
 * Moves a gamepad highlight over a back button (0) and buttons 1-16 laid out four to a row. Up and
 * down jump four places, while left and right step one place within 0-16. A sends MogaJezik with
 * the index, or MogaBack when index 0 is highlighted.
 */
using UnityEngine;

public class EkranJeziciMoga : MonoBehaviour {
	public GameObject[] MogaDugmici;
	private int indeksaktivnogmoga=1; //0-back, 1 levo gore, 16 ok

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

		// From the first row (1-4) up goes to back; from lower rows it moves up four, so 7 goes to
		// 3.
		if (indeksaktivnogmoga > 4) {
			indeksaktivnogmoga -= 4;
		} else {
			indeksaktivnogmoga = 0;
		}
		UkljuciMoga ();
	}
	
	void naDole () {	

		// Back goes down to the first button; indices below 13 move down four, so the bottom
		// row 13-16 stays put.
		if (indeksaktivnogmoga == 0) {
			indeksaktivnogmoga = 1;
		} else if (indeksaktivnogmoga < 13) {
			indeksaktivnogmoga += 4;
		} 
		UkljuciMoga ();
	}
	
	void naLevo(){
		if(indeksaktivnogmoga > 0){
			// Stepping by one crosses row edges, so left from 5 reaches 4 on the row above.
			indeksaktivnogmoga -= 1;
		}
		UkljuciMoga ();
	}
	
	void naDesno(){
		if(indeksaktivnogmoga < 16){
			indeksaktivnogmoga += 1;
		}
		UkljuciMoga ();
	}
	
	void ADugmePritisnuto(){
		if (indeksaktivnogmoga == 0) {
			transform.parent.gameObject.SendMessage("MogaBack");
		}
		else{
			transform.parent.gameObject.SendMessage("MogaJezik",indeksaktivnogmoga);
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
