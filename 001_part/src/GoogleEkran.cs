using UnityEngine;
using System.Collections;

/// <summary>
/// Google login prompt. Both back and a successful login lead to the first screen.
/// </summary>
public class GoogleEkran : MonoBehaviour {

	
	public GameObject ZvukGame;
	public GameObject KomunikacijaGame;
	public GameObject PrviEkran;
	
	string rez;	
	
	//Postavi MogaAktivanEkran
	void OnEnable()
	{
		MogaPrvaScena.MogaAktivanEkran = 6;
		Debug.Log("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
	}

	void Start () 
	{
		KomunikacijaGame = GameObject.Find("Komunikacija");
	}




	// Update is called once per frame
	void Update () {
		
		//--------------------------------- Back Dugme ---------------------------------
		
		//Ako pritisnem Android back dugme, u ovif if uslovaj se ulazi
		if(Input.GetKeyUp(KeyCode.Escape)) 
		{
			PrviEkran.SetActive(true);
			gameObject.SetActive(false);
		}
		
		
		//------------------------------- mouse -------------------------------	
		
		if (Input.GetMouseButtonDown(0))
		{
			rez = RaycastFunct(Input.mousePosition);
			if(rez != string.Empty) AnimateButton(GameObject.Find(rez), 1);
		}
		
		else if (Input.GetMouseButtonUp(0))
		{
			if(rez != string.Empty)
			{
				AnimateButton(GameObject.Find(rez), 2);
				
				//Odredi koje je dugme kliknuto
				string rez2;
				rez2 = RaycastFunct(Input.mousePosition);
				
				//Ako je kliknuto na isto ono dugme na koje je pre toga pritisnuto
				if(rez == rez2)
				{
					//klik na Back
					if(rez2 == "BackDugme")
					{
						PrviEkran.SetActive(true);
						gameObject.SetActive(false);
					}		
					//klik na LogIn dugme
					if(rez2 == "LogInDugme")
					{
						StartCoroutine(Google());
					}
				}//if(rez == rez2)
			}//if(rez != string.Empty)
		}//else if (Input.GetMouseButtonUp(0))	
	}
	
	
	
	//Komunikacija iz Java koda
	public void LogovaoSeNaGoogle()
	{
		PrviEkran.SetActive(true);
		gameObject.SetActive(false);
	}
	
	//Komunikacija iz Java koda
	public void LogovaoSeGoogle(string p)
	{
		PrviEkran.SetActive(true);
		gameObject.SetActive(false);
	}
	
	
	//------------------------------------ Funkcije ------------------------------------
	
	//Pusta animatore za dugme
	void AnimateButton(GameObject btn, int Onoff)
	{
		if(Onoff == 1) // Pritisukanje dugmeta
		{
			ZvukGame.SendMessage("PustiZvuk", 1);
			btn.animation["DugmeScaleUp"].speed = 1;
			btn.animation.Play("DugmeScaleUp");
		}
		else
		{
			btn.animation["DugmeScaleUp"].speed = -1;
			btn.animation["DugmeScaleUp"].normalizedTime = 1;
			btn.animation.Play("DugmeScaleUp");
		}
	}

	
	//Odredi koki je objekat kliknut
	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(ray, out hit, 30f))
		{
			return(hit.transform.name); //hit objekat
		}
		else return string.Empty;
	}
	
	
	/// <summary>
	/// The request is sent on the first frame; the yield only ends the coroutine.
	/// </summary>
	IEnumerator Google()
	{
		KomunikacijaGame.SendMessage("UlogujSeNaGoogle");
		yield return null;
	}
	
	
	
	
	
	//Back
	void MogaBack()
	{
		PrviEkran.SetActive(true);
		gameObject.SetActive(false);
	}
	
	//Login
	void MogaLogin()
	{
		StartCoroutine(Google());
	}
	
	
}
