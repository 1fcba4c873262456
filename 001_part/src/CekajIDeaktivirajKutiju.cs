/*
 * Waits five seconds after each enable, plays the "trepkanje" animation, then after five more
 * seconds deactivates the object, so re-enabling restarts the cycle.
 */
using UnityEngine;
using System.Collections;

public class CekajIDeaktivirajKutiju : MonoBehaviour {

	private float VremeZaKojeJeKutijaAktivna = 5f;
	private float VremeTrepkanja = 5f;

	void OnEnable() {
		StartCoroutine (Korutina ());
	}

	IEnumerator Korutina() {
		yield return new WaitForSeconds (VremeZaKojeJeKutijaAktivna);
		gameObject.animation.Play("trepkanje");
		
		yield return new WaitForSeconds (VremeTrepkanja);
		gameObject.SetActive(false);
	}
}
