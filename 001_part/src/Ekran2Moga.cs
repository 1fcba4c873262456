/*
 * Moves one gamepad highlight over a two-page level menu. Index 0 sends MogaBack and 1 sends
 * MogaSrce; 2-7 are two rows of three on page one and 8-13 the same on page two. Each move method
 * changes indeksaktivnogmoga, then calls UkljuciMoga, which hides every entry of MogaDugmici and
 * shows only the current one. Crossing between pages asks the parent object to scroll with
 * MogaPomeriNivoe, then resets the page and the index through Pozicija.
 */
using UnityEngine;

public class Ekran2Moga : MonoBehaviour {
	public GameObject[] MogaDugmici;
	private int indeksaktivnogmoga=2;
	private int pozicijaEkrana=1; //1-prva ekran, 2-drugi ekran

	void OnEnable(){
		if (MogaPrvaScena.moga) {
			UkljuciMoga();
		} else {
			IskljuciMoga();
		}
	}

	void Aktiviraj(int indeks){
		if (MogaPrvaScena.moga) {
			indeksaktivnogmoga = indeks;
			// The page follows the index: anything above 7 is on page two, so 9 gives page 2 and 4
			// gives page 1.
			if (indeksaktivnogmoga > 7) {
				pozicijaEkrana = 2;
			}
			else {
				pozicijaEkrana = 1;
			}
			UkljuciMoga ();
		}
	}

	void Pozicija(int broj){
		if (MogaPrvaScena.moga) {
			pozicijaEkrana = broj;
			// Entering page one lands on its last slot, 7; entering page two lands on its first,
			// 8.
			if(pozicijaEkrana == 1){
				indeksaktivnogmoga = 7;
			}
			else{
				indeksaktivnogmoga = 8;
			}
			UkljuciMoga ();
		}
	}

	void naGore () {
		// The bottom rows (5-7, 11-13) step up three. The top row of page two (8-10) jumps to the
		// heart at 1, and page one's top row (2-4) jumps to back at 0.
		if (indeksaktivnogmoga > 10) {
			indeksaktivnogmoga -= 3;
		} else if (indeksaktivnogmoga > 7) {
			indeksaktivnogmoga = 1;
		} else if (indeksaktivnogmoga > 4) {
			indeksaktivnogmoga -= 3;
		} else if (indeksaktivnogmoga > 1) {
			indeksaktivnogmoga = 0;
		} else if (indeksaktivnogmoga == 1) {
			indeksaktivnogmoga = 0;
		}
		UkljuciMoga ();
	}

	void naDole () {
	
		// The bottom rows (5-7, 11-13) stay put and the top rows drop three, so 9 becomes 12. From
		// the top buttons the target depends on the page: the heart goes to 4 or 10, and back goes
		// to 2 or 8.
		if (indeksaktivnogmoga > 10) {
		} else if (indeksaktivnogmoga > 7) {
			indeksaktivnogmoga += 3;
		} else if (indeksaktivnogmoga > 4) {
		} else if (indeksaktivnogmoga > 1) {
			indeksaktivnogmoga += 3;
		} else if (indeksaktivnogmoga == 1) {
			if(pozicijaEkrana==1){
				indeksaktivnogmoga = 4;
			}
			else{
				indeksaktivnogmoga = 10;
			}
		} else if (indeksaktivnogmoga == 0) {
			if(pozicijaEkrana==1){
				indeksaktivnogmoga = 2;
			}
			else{
				indeksaktivnogmoga = 8;
			}
		}
		UkljuciMoga ();
	}
	
	void naLevo(){
		// Left from 8, page two's first slot, scrolls the parent back to page one and highlights
		// 7. Other indices above 0 step down one, so 5 goes to 4 and 2 goes to the heart at 1.
		if(indeksaktivnogmoga==8){
			transform.parent.gameObject.SendMessage("MogaPomeriNivoe",1);
			Pozicija(1);
		}
		else if(indeksaktivnogmoga>0){
			indeksaktivnogmoga-=1;
		}
		UkljuciMoga ();
	}
	
	/// <summary>
	/// Right from 7 asks the parent to scroll to page two, then highlights 8; right from the heart
	/// on page two goes to 8 as well.
	/// </summary>
	void naDesno(){
		if(indeksaktivnogmoga==7){
			transform.parent.gameObject.SendMessage("MogaPomeriNivoe",2);
			Pozicija(2);
		}
		else if(indeksaktivnogmoga==1 && pozicijaEkrana==2){
			indeksaktivnogmoga=8;
		}
		else if(indeksaktivnogmoga<MogaDugmici.Length-1){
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
		else{
			// Level slots are reported one below their index, so 2 sends 1 and 8 sends 7.
			transform.parent.gameObject.SendMessage("MogaKlikLevel",indeksaktivnogmoga-1);
		}
	}
	
	void BDugmePritisnuto(){
		transform.parent.gameObject.SendMessage("MogaBack");
	}
	
	
	void UkljuciMoga(){
		// Hiding everything first leaves exactly one highlight shown; indeksaktivnogmoga must be
		// within the bounds of MogaDugmici.
		IskljuciMoga ();
		MogaDugmici [indeksaktivnogmoga].SetActive (true);
	}
	void IskljuciMoga(){
		for (int i = 0; i < MogaDugmici.Length; i++) {
			MogaDugmici[i].SetActive(false);
		}
	}
}
