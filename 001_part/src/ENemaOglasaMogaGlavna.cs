/*
 * When enabled, sets MogaAktivanEkran to 5 so input goes to MogaEkrani[5], and forwards the OK
 * choice to the parent.
 */
using UnityEngine;

public class ENemaOglasaMogaGlavna : MonoBehaviour {
	
	void OnEnable()
	{
		MogaGlavnaScena.MogaAktivanEkran = 5;
	}
	
	void MogaOkNemaVideoOglasa()
	{
		transform.parent.SendMessage("MogaOkNemaVideoOglasa");
	}
}
