/*
 * When enabled, sets MogaAktivanEkran to 4 so input goes to MogaEkrani[4], and forwards OK to the
 * parent.
 */
using UnityEngine;

public class ENijeOnlineSkriptaMoga : MonoBehaviour {
	
	void OnEnable()
	{
		MogaGlavnaScena.MogaAktivanEkran = 4;
	}
	
	void MogaOkNijeOnline()
	{
		transform.parent.SendMessage("MogaOkNijeOnline");
	}
}
