/*
 * Shows a single OK highlight on the credits screen when MogaPrvaScena.moga is true. Stick moves
 * only redraw it, and both A and B send MogaBack to the parent.
 */
using UnityEngine;

public class EkranCreditsMoga : MonoBehaviour {
	public GameObject[] MogaDugmici;
	private int indeksaktivnogmoga; //0-ok

	void OnEnable(){
		if (MogaPrvaScena.moga) {
			UkljuciMoga();
		} else {
			IskljuciMoga();
		}
	}

	void naGore () {	

		UkljuciMoga ();
	}
	
	void naDole () {	

		UkljuciMoga ();
	}
	
	void naLevo(){

		UkljuciMoga ();
	}
	
	void naDesno(){

		UkljuciMoga ();
	}
	
	void ADugmePritisnuto(){
		transform.parent.gameObject.SendMessage("MogaBack");
	}
	
	void BDugmePritisnuto(){
		transform.parent.gameObject.SendMessage("MogaBack");
	}
	
	
	void UkljuciMoga(){
		IskljuciMoga ();
		// indeksaktivnogmoga never changes from 0, so MogaDugmici needs at least an entry 0.
		MogaDugmici [indeksaktivnogmoga].SetActive (true);
	}
	void IskljuciMoga(){
		for (int i = 0; i < MogaDugmici.Length; i++) {
			MogaDugmici[i].SetActive(false);
		}
	}
}
