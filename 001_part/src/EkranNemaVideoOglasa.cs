/*
 * No-video-ad notice: on enable it saves MogaPrvaScena.MogaAktivanEkran, sets it to 11 and starts
 * a five-second timer that closes the dialog; Escape, MogaBack and MogaOK close it sooner, each
 * restoring the saved index first.
 */
using UnityEngine;
using System.Collections;

public class EkranNemaVideoOglasa : MonoBehaviour {
	
	int tempMoga;
	
	void OnEnable()
	{
		tempMoga=MogaPrvaScena.MogaAktivanEkran;
		MogaPrvaScena.MogaAktivanEkran = 11;
		Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
		
		// Deactivating the object stops this coroutine, so an early close cancels the timer and
		// each enable starts a fresh five seconds.
		StartCoroutine(UgasiZa5Sekundi());
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			MogaPrvaScena.MogaAktivanEkran=tempMoga;
			Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
			
			gameObject.SetActive(false);
		}
	}
	
	 IEnumerator UgasiZa5Sekundi()
	{
		yield return new WaitForSeconds(5);
		MogaPrvaScena.MogaAktivanEkran=tempMoga;
		Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
		
		gameObject.SetActive(false);
	}
	
	void MogaBack(){
		MogaPrvaScena.MogaAktivanEkran=tempMoga;
		Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
		gameObject.SetActive(false);
	}
	
	void MogaOK(){
		MogaPrvaScena.MogaAktivanEkran=tempMoga;
		Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
		gameObject.SetActive(false);
	}
}
