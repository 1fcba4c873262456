using UnityEngine;
using System.Collections;

/// <summary>
/// Offline notice dialog. It saves the previous MogaAktivanEkran when shown and restores it on
/// every way of closing: back key, OK, X, Moga calls or the 5 second timeout.
/// </summary>
public class EkranNijeOnline : MonoBehaviour {
	
	
	string rez;	
	int tempMoga;
	
	
	void OnEnable()
	{
		// Saved before it is overwritten with 12, so closing hands the Moga state back to
		// whichever screen was active underneath.
		tempMoga = MogaPrvaScena.MogaAktivanEkran;
		MogaPrvaScena.MogaAktivanEkran = 12;
		Debug.Log("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
		//Ako dijalog ne ugasi korisnik, ugasi se sam za 5 sekundi
		StartCoroutine (UgasiZa5Sekundi ());
	}


	// Update is called once per frame
	void Update () {
	
		//Ako pritisnem Android back dugme, u ovif if uslovaj se ulazi
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			MogaPrvaScena.MogaAktivanEkran = tempMoga;
			Debug.Log("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
			gameObject.SetActive(false);  //ugasi dijalog
		}
		
		
		//------------------------------- mouse -------------------------------	
		
		if (Input.GetMouseButtonDown(0))
		{
			rez = RaycastFunct(Input.mousePosition);
		}
		
		// A click counts only when press and release hit the same object, so dragging off a button
		// cancels it.
		if (Input.GetMouseButtonUp(0))
		{
			// An empty name means the press hit nothing, so a release alone never triggers a
			// button.
			if(rez != string.Empty)
			{
				//Odredi koje je dugme kliknuto
				string rez2;
				rez2 = RaycastFunct(Input.mousePosition);
				
				//Ako je kliknuto na isto ono dugme na koje je pre toga pritisnuto
				if(rez == rez2)
				{		
					//klik na OK
					if(rez2 == "OKEkranNijeOnline")
					{
						MogaPrvaScena.MogaAktivanEkran = tempMoga;
						Debug.Log("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
						gameObject.SetActive(false);  //ugasi dijalog
					}
					//klik na X
					if(rez2 == "UgasiDijalogEkranNijeOnline")
					{
						MogaPrvaScena.MogaAktivanEkran = tempMoga;
						Debug.Log("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
						gameObject.SetActive(false);  //ugasi dijalog
					}
				}
			}
		}
	}
	
	
	//Odredi koki je objekat kliknut
	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		// The ray is cast from the screen point pushed 4.71 units forward, and only hits within 70
		// units count; other screens here use 30.
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(ray, out hit, 70f))
		{
			return(hit.transform.name); //hit objekat
		}
		else return string.Empty;
	}
	
	
	/// <summary>
	/// Runs only while the object is active, because deactivating it stops its coroutines, so
	/// closing early cancels this timer.
	/// </summary>
	IEnumerator UgasiZa5Sekundi()
	{
		yield return new WaitForSeconds(5);
		MogaPrvaScena.MogaAktivanEkran = tempMoga;
		Debug.Log("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
		gameObject.SetActive(false);  //ugasi dijalog
	}
	
	//Back
	void MogaBack()
	{
		MogaPrvaScena.MogaAktivanEkran = tempMoga;
		Debug.Log("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
		gameObject.SetActive(false);  //ugasi dijalog
	}
	
	// OK
	void MogaOK()
	{
		MogaPrvaScena.MogaAktivanEkran = tempMoga;
		Debug.Log("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
		gameObject.SetActive(false);  //ugasi dijalog
	}
}
