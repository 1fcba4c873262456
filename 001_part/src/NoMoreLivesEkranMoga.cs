/*
 * Moves a highlight between two pad buttons and turns pad presses into messages to the parent.
 * Selection 0 and B send MogaBack, and selection 1 sends MogaGetMore. The highlight shows only
 * while MogaPrvaScena.moga is set, and UkljuciMoga hides every entry before showing the chosen
 * one.
 */
using UnityEngine;

public class NoMoreLivesEkranMoga : MonoBehaviour {
	
	/// <summary>
	/// Starts on the get-more entry; up picks 0 and down picks 1, so MogaDugmici needs at least two
	/// entries.
	/// </summary>
	int indeksaktivnogmoga = 1;
	public GameObject[] MogaDugmici;

	void OnEnable() {
		if(MogaPrvaScena.moga)
			UkljuciMoga();
		else
			IskljuciMoga();
	}
	
	void Aktiviraj(int indeks) {
		if(MogaPrvaScena.moga) {
			// Any index other than 100 becomes the selection, while 100 re-shows the current
			// selection unchanged.
			if(indeks == 100)//aktiviranje prethodno postojeceg stanja
				indeks = 0;
			else
				indeksaktivnogmoga = indeks;
			
			UkljuciMoga();
		}
	}
	
	void naGore() {
		indeksaktivnogmoga = 0;
		UkljuciMoga();
	}
	
	void naDole() {
		indeksaktivnogmoga = 1;
		UkljuciMoga();
	}
	
	void naLevo() {
		
	}
	
	void naDesno() {
		
	}
	
	void ADugmePritisnuto() {
		if(indeksaktivnogmoga == 0) {
			transform.parent.gameObject.SendMessage("MogaBack");
		}
		else if(indeksaktivnogmoga == 1)
			transform.parent.gameObject.SendMessage("MogaGetMore");
	}
	
	void BDugmePritisnuto() {
		transform.parent.gameObject.SendMessage("MogaBack");
	}
	
	void UkljuciMoga() {
		IskljuciMoga ();
		MogaDugmici[indeksaktivnogmoga].SetActive (true);
	}
	
	void IskljuciMoga() {
		for (int i = 0; i < MogaDugmici.Length; i++) {
			MogaDugmici[i].SetActive(false);
		}
	}
}
