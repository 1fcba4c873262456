using UnityEngine;
using System.Collections;

/// <summary>
/// Leaderboard login screen; back and a successful Google login both return to Ekran1.
/// </summary>
public class LeaderBoardEkran : MonoBehaviour {

	public GameObject ZvukGame;
	public GameObject Ekran1;
	public GameObject KomunikacijaGame;

	string rez;	
	
	// Use this for initialization
	void Start () {
	
	}
	
	//Postavi MogaAktivanEkran
	void OnEnable()
	{
		MogaPrvaScena.MogaAktivanEkran = 9;
		Debug.Log("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
	}
	
	
	// Update is called once per frame
	void Update () {
		
		//--------------------------------- Back Dugme ---------------------------------
		
		//Ako pritisnem Android back dugme, u ovif if uslovaj se ulazi
		if(Input.GetKeyUp(KeyCode.Escape)) 
		{
			Ekran1.SetActive(true);
			gameObject.SetActive(false);
		}
		
		
		//-------------------------------- mouse --------------------------------
		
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
						Ekran1.SetActive(true);
						gameObject.SetActive(false);
					}		
					//klik na LogIn dugme
					if(rez2 == "LogInDugme")
					{
						// The login request goes through Komunikacija; the screen closes only once
						// native code calls LogovaoSeNaGoogle.
						KomunikacijaGame.SendMessage("UlogujSeNaGoogle");
					}
					
				}//if(rez == rez2)
			}//if(rez != string.Empty)
		}//else if (Input.GetMouseButtonUp(0))
			
	}//Update()

	
	//Komunikacija iz Java koda
	public void LogovaoSeNaGoogle()
	{
		Ekran1.SetActive(true);
		gameObject.SetActive(false);
	}
	
	//------------------------------------ Funkcije ------------------------------------
	
	//Pusta animatore za dugme
	//Podesavanje parametara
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
	
	
	IEnumerator GoogleLeaderboard()
	{
		KomunikacijaGame.SendMessage("LeaderBoard");
		yield return null;
	}
	
	//Back
	void MogaBack()
	{
		Ekran1.SetActive(true);
		gameObject.SetActive(false);
	}
	
	//Login
	void MogaLogin()
	{	
		KomunikacijaGame.SendMessage("UlogujSeNaGoogle");
	}
	
	
	
	
}
