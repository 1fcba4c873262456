/*
 * Marks screen 13 as active when enabled, and passes MogaBack and MogaWatch on to Ekran4 as
 * messages, leaving the handling to Ekran4.
 */
using UnityEngine;

public class EkranPredReklameSkripta : MonoBehaviour {

	public GameObject Ekran4;
	

	void OnEnable()
	{
		MogaPrvaScena.MogaAktivanEkran = 13;
		Debug.Log("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
	}
	
	void MogaBack()
	{
		Ekran4.SendMessage("MogaBackEkranPredReklame");
	}
	
	void MogaWatch()
	{
		Ekran4.SendMessage("MogaWatchEkranPredReklame");
	}
	

}
