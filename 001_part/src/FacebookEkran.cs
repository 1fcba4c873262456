using UnityEngine;
using System.Collections;


/// <summary>
/// Facebook login prompt. Every way out goes to the Google prompt if not yet logged into Google,
/// otherwise to the first screen.
/// </summary>
public class FacebookEkran : MonoBehaviour {
	
	public GameObject ZvukGame;
	public GameObject KomunikacijaGame;
	public GameObject GoogleEkran;
	public GameObject PrviEkran;
	

	string rez;
	bool LogovanNaGoogle; //Da li sam logovan na Google



	//Postavi MogaAktivanEkran
	void OnEnable()
	{
		MogaPrvaScena.MogaAktivanEkran = 5;
		
		Debug.Log("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
	}
	
	void Start () 
	{
		// Replaces the inspector reference with the scene object named Komunikacija, so that
		// object must exist when Start runs.
		KomunikacijaGame = GameObject.Find("Komunikacija");
		// Only the presence of the GoogleLogovan key matters, not its value.
		if(PlayerPrefs.HasKey("GoogleLogovan")) LogovaoSeNaGoogle();
				else IzlogovaoSeNaGoogle();
	}



	public void LogovaoSeNaGoogle()
	{
		LogovanNaGoogle = true;
	}
	
	public void LogovaoSeNaFacebook()
	{
		if(!LogovanNaGoogle)
		{
			GoogleEkran.SetActive(true);
		}
		else
			PrviEkran.SetActive(true);
		gameObject.SetActive(false);
	}
	
	public void IzlogovaoSeNaGoogle()
	{
		LogovanNaGoogle = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		//--------------------------------- Back Dugme ---------------------------------	
		
		//Ako pritisnem Android back dugme, u ovif if uslovaj se ulazi
		if(Input.GetKeyUp(KeyCode.Escape)) 
		{
			if(!LogovanNaGoogle)
			{
				GoogleEkran.SetActive(true);
			}
			else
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
						if(!LogovanNaGoogle)
						{
							GoogleEkran.SetActive(true);
						}
						else
							PrviEkran.SetActive(true);
						gameObject.SetActive(false);
					}		
					//klik na LogIn dugme
					if(rez2 == "LogInDugme")
					{
						StartCoroutine(Facebook());
					}
				}//if(rez == rez2)
			}//if(rez != string.Empty)
		}//else if (Input.GetMouseButtonUp(0))
	}
	
	
	
	//Komunikacija iz Java koda - logovan
	public void LogovaoSeFacebook(string p)
	{
		//Javi da sam logovan
		if(!LogovanNaGoogle)
		{
			GoogleEkran.SetActive(true);
		}
		else
			PrviEkran.SetActive(true);
		gameObject.SetActive(false);
	}

	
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
	/// A coroutine with a single frame; the login request is sent at once, before the first yield.
	/// </summary>
	IEnumerator Facebook()
	{
		KomunikacijaGame.SendMessage("UlogujSeNaFace");
		yield return null;
	}
	
	
	
	
	//Back
	public void MogaBack()
	{
		if(!LogovanNaGoogle)
		{
			GoogleEkran.SetActive(true);
		}
		else
			PrviEkran.SetActive(true);
		gameObject.SetActive(false);
	}
	
	//Login
	public void MogaLogin()
	{
		StartCoroutine(Facebook());
	}
	
	
	
}
