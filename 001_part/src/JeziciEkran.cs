/*
 * Lets the player pick one of sixteen languages, either by tapping a flag object or through
 * MogaJezik. The choice is saved under SetovanJezik and the flag texture on JeziciDugme is
 * swapped. XMLParser is then sent Lokalizuj and the screen closes. A tap counts only when the
 * object hit on press is the one hit on release. While enabled, MogaAktivanEkran is 8; each exit
 * shows XDugme, sets it to 7 and deactivates this object.
 */
using UnityEngine;

public class JeziciEkran : MonoBehaviour {

	public GameObject ZvukGame;
	public GameObject JeziciDugme;
	public GameObject XDugme;
	string rez;
	public TextMesh IzabranJezik;

	//Jezik1 ... Jezik16
	string[] Jezici = new string[] {"engleski", "francuski", "ruski", "nemacki", "spanski", "portugalski",
									"arapski", "tajlandski", "grcki", "turski", "italijanski", "indonezanski", "srpski",
									"hrvatski", "vietnamski", "malezijski"};	
	
	
	/// <summary>
	/// A stored SetovanJezik outranks the detected system language; with neither key the label
	/// keeps its scene text.
	/// </summary>
	void Awake()
	{
		//Setovanje teksta o tome koji jezik je izabran
		if(PlayerPrefs.HasKey("JezikIzSistemaJe") && !PlayerPrefs.HasKey("SetovanJezik"))
		{
			IzabranJezik.text = "jezik sistema jeee: " + PlayerPrefs.GetString("JezikIzSistemaJe");
		}
		else if(PlayerPrefs.HasKey("SetovanJezik"))
		{
			IzabranJezik.text = "iiiizabran jeeeeee: " + PlayerPrefs.GetString("SetovanJezik");
		}
	}
	
	//Postavi MogaAktivanEkran
	void OnEnable()
	{
		MogaPrvaScena.MogaAktivanEkran = 8;
	}

	// Update is called once per frame
	void Update () {
	
		//------------------------------- mouse -------------------------------	
		
		if (Input.GetMouseButtonDown(0))
		{
			// rez stays set across frames, so the release branch can compare it with whatever is
			// under the pointer then.
			rez = RaycastFunct(Input.mousePosition);
			if(rez != string.Empty) AnimateButton(GameObject.Find(rez), 1);
		}
		
		if (Input.GetMouseButtonUp(0))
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

					//klik na Zastavicu
					if(rez2.Contains("Zastavica"))
					{
						// Flag names are Zastavica plus a 1-based number, and the nine-letter
						// prefix is cut off. So Zastavica3 gives 3, loads flags/3 and picks
						// Jezici[2], ruski. A non-numeric suffix or one outside 1..16 makes the
						// conversion or the index throw.
						string tekst = rez2.Substring(9);
						JeziciDugme.renderer.material.mainTexture = (Texture)Resources.Load("flags/" + tekst);
						IzabranJezik.text = "iiiizabran jeeeeee: " + Jezici[System.Convert.ToInt32(tekst)-1];
						PlayerPrefs.SetString("SetovanJezik", Jezici[System.Convert.ToInt32(tekst)-1]);
						GameObject.Find("XMLParser").SendMessage("Lokalizuj");
						GameObject.Find(rez2).transform.localScale = new Vector3(1,1,1);
						XDugme.SetActive(true);
						
						//back
						MogaPrvaScena.MogaAktivanEkran = 7;
						Debug.Log("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
						gameObject.SetActive(false);
					
					}
					
					//klik na Back
					if(rez2 == "BackDugmeJezici")
					{
						GameObject.Find(rez2).transform.localScale = new Vector3(1,1,1);
						XDugme.SetActive(true);
						
						//back
						MogaPrvaScena.MogaAktivanEkran = 7;
						Debug.Log("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
						gameObject.SetActive(false);
					}
				}//if(rez == rez2)
			}//if(rez != string.Empty)
		}//if (Input.GetMouseButtonUp(0))
	}
	

	
	//Odredi koki je objekat kliknut
	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		// Only hits within 70 units count; a miss returns an empty string, which Update treats as
		// no button.
		if (Physics.Raycast(ray, out hit, 70f))
		{
			return(hit.transform.name); //hit objekat
		}
		else return string.Empty;
	}
	

	//Pusta zvuk za dugme
	void AnimateButton(GameObject btn, int Onoff)
	{
		// Only the press plays a sound; the release call with Onoff 2 does nothing.
		if(Onoff == 1) // Pritisukanje dugmeta
		{
			ZvukGame.SendMessage("PustiZvuk", 1);
		}
		else
		{
		}
	}
	
	//Back
	void MogaBack()
	{
		XDugme.SetActive(true);
		MogaPrvaScena.MogaAktivanEkran = 7;
		Debug.Log("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
		gameObject.SetActive(false);
	}

	//Prihvati jezik
	void MogaJezik(int br)
	{
		// br uses the same 1-based index as the flag suffix: br 1 loads flags/1 and stores
		// engleski, and values outside 1..16 throw on the array index.
		JeziciDugme.renderer.material.mainTexture = (Texture)Resources.Load("flags/" + br);
		IzabranJezik.text = "iiiizabran jeeeeee: " + Jezici[System.Convert.ToInt32(br)-1];
		PlayerPrefs.SetString("SetovanJezik", Jezici[System.Convert.ToInt32(br)-1]);
		GameObject.Find("XMLParser").SendMessage("Lokalizuj");
		XDugme.SetActive(true);
		MogaPrvaScena.MogaAktivanEkran = 7;
		Debug.Log("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
		gameObject.SetActive(false);
	}
}
