/*
 * Drives the character-select screen that sits between DrugiEkran and CetvrtiEkran. OnEnable marks
 * it as active screen 2, shows the life count, and shows, hides or places two hat objects
 * according to the current local date. It also decides whether the second character is unlocked,
 * using level progress or a StivenKupljen key. Update raycasts the pointer on press and release;
 * when both hit the same named object it stores the chosen character under the PlayerPrefs key
 * Karakter, opens a dialog or goes back. The Moga methods make the same screen changes without
 * touch input.
 */
using UnityEngine;
using System;

public class Ekran3 : MonoBehaviour {
	
	public GameObject KomunikacijaGame;
	public GameObject ZvukGame;
	public GameObject DrugiEkran;
	public GameObject CetvrtiEkran;
	public GameObject OtkljucanoTekst;
	public GameObject ZakljucanoTekst;
	string rez;
	public GameObject Kljuc;
	/// <summary>
	/// Set true by OnEnable or OtkljucajStivena and never reset, so it stays true for this object's
	/// lifetime.
	/// </summary>
	bool StivenUnlocked;
	
	public GameObject Kapa1;
	public GameObject Kapa2;
	
	
	
	int BrojZivota;
	public TextMesh ZivotiSrce;
	
	public GameObject EkranZaStivena;
	public GameObject EkranGledajVideoDaDobijesZivot;
	public GameObject EkranNemaVideoOglasa;
	public GameObject EkranNijeOnline;
	
	// Use this for initialization
	void Start () {
	}

	void OnEnable(){
		MogaPrvaScena.MogaAktivanEkran = 2;
		Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
		
		BrojZivota = PlayerPrefs.GetInt("BrojZivota");
		ZivotiSrce.text = BrojZivota.ToString();

		// Uses the device's local date. The branches below are tested in order and the first match
		// wins.
		int godina = DateTime.Now.Year;
		int mesec = DateTime.Now.Month;
		int dan = DateTime.Now.Day;
		
		Vector3 pozKapeA1 = Kapa1.transform.localPosition;
		Vector3 pozKapeA2 = Kapa2.transform.localPosition;
		
		Vector3 scaleKapeA1 = Kapa1.transform.localScale;
		Vector3 scaleKapeA2 = Kapa2.transform.localScale;
		
		// The year-bound days match only in the listed years; the other branches repeat every
		// year.
		if((godina==2020 && mesec==11 && dan==26) || (godina==2019 && mesec==11 && dan==28) || (godina==2018 && mesec==11 && dan==22) || (godina==2017 && mesec==11 && dan==23) || (godina==2016 && mesec==11 && dan==24) || (godina==2015 && mesec==11 && dan==26) || (godina==2014 && mesec==11 && dan==27))
		{
			// Branches that only call SetActive keep the hats' current local position and scale.
			Kapa1.SetActive(true);
			Kapa2.SetActive(true);
		}
		else if(mesec==3 && (dan==15 || dan==16 || dan==17 || dan==18 || dan==19))
		{
			Kapa1.SetActive(true);
			Kapa2.SetActive(true);
		}
		else if(mesec==2 && (dan==13 || dan==14 || dan==15))
		{
			Kapa1.SetActive(true);				
			// This branch and two of the ones below move and rescale the hats; the values are
			// local to their parents.
			Kapa1.transform.localPosition = new Vector3(0.03f,1.78f,.2f);
			Kapa1.transform.localScale = new Vector3(3.5f,3f,.75f);
			
			Kapa2.SetActive(true);
			Kapa2.transform.localPosition = new Vector3(0.2f,1.82f,.2f);
			Kapa2.transform.localScale = new Vector3(3.5f,3f,.75f);
		}
		else if((mesec == 10 && dan >27 ) || (mesec == 11 && dan == 1))
		{
			Kapa1.SetActive(true);
			Kapa2.SetActive(true);
		}
		else if(mesec == 7 && dan == 4)
		{
			Kapa1.SetActive(true);
			Kapa2.SetActive(true);
		}
		else if((mesec == 12 && dan > 23) || (mesec == 1 && dan < 3))
		{
			Kapa1.SetActive(true);				
			Kapa1.transform.localPosition = new Vector3(0.85f,1.54f,.5f);
			Kapa1.transform.localScale = new Vector3(4.8f,3f,.75f);
			
			Kapa2.SetActive(true);
			Kapa2.transform.localPosition = new Vector3(0.94f,1.6f,.5f);
			Kapa2.transform.localScale = new Vector3(4.8f,3f,.75f);
			
		}
		
		else if((godina==2014 && mesec==4 && dan>16 && dan<23) || (godina==2015 && mesec==4 && dan<8)||(godina==2016 && mesec==3 && dan>23 && dan<30)||(godina==2017 && mesec==4 && dan>12 && dan<19)||(godina==2018 && ((mesec==3 && dan>28) || (mesec==4 && dan<4)))||(godina==2019 && mesec==4 && dan>17 && dan<24)||(godina==2020 && mesec==4 && dan>8 && dan<15))
		{
			Kapa1.SetActive(true);				
			Kapa1.transform.localPosition = new Vector3(0f,1.54f,.5f);
			Kapa1.transform.localScale = new Vector3(4.3f,3f,.75f);
			
			Kapa2.SetActive(true);
			Kapa2.transform.localPosition = new Vector3(0.1f,1.6f,.5f);
			Kapa2.transform.localScale = new Vector3(4.3f,3f,.75f);
		}
		else
		{
			// When no day matches, both hats are hidden.
			Kapa1.SetActive(false);
			Kapa2.SetActive(false);
		}
		// Reads Ekran2's static flag. Any string under StivenKupljen unlocks, since only HasKey is
		// tested.
		if(Ekran2.sveotkljucano)
		PlayerPrefs.SetString("StivenKupljen","otkljucan");

		
		// OtkljucanoDo above 5, that is level 7 playable on the level screen, also unlocks the
		// character.
		if(PlayerPrefs.GetInt("OtkljucanoDo") > 5 || PlayerPrefs.HasKey("StivenKupljen"))
		{
			StivenUnlocked = true;
		}

		// Swaps the key icon and locked text for the unlocked text.
		if(StivenUnlocked)
		{
			Kljuc.SetActive(false);
			OtkljucanoTekst.SetActive(true);
			ZakljucanoTekst.SetActive(false);
		}
		
	}
	
	/// <summary>
	/// Unlocks in memory only. Nothing is written to PlayerPrefs, so after a restart the unlock
	/// rests on OnEnable's checks.
	/// </summary>
	void OtkljucajStivena(){
		StivenUnlocked = true;
		Kljuc.SetActive(false);
		OtkljucanoTekst.SetActive(true);
		ZakljucanoTekst.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			// Escape is ignored while the character dialog or any life dialog is open.
			if(!EkranZaStivena.activeSelf && !EkranGledajVideoDaDobijesZivot.activeInHierarchy && !EkranNemaVideoOglasa.activeInHierarchy && !EkranNijeOnline.activeInHierarchy)
			{
				DrugiEkran.SetActive(true);
				this.gameObject.SetActive(false);
			}
		}
		
		// Presses and releases are ignored entirely while EkranZaStivena is active.
		if(Input.GetMouseButtonDown(0) && !EkranZaStivena.activeSelf)
		{
			rez = RaycastFunct(Input.mousePosition);
			if(rez != string.Empty) AnimateButton(GameObject.Find(rez),1);
			
		}
		else if (Input.GetMouseButtonUp(0) && !EkranZaStivena.activeSelf)
		{
			if(rez != string.Empty)
			{
				AnimateButton(GameObject.Find(rez),2);
				string rez2 = RaycastFunct(Input.mousePosition);
				// Acting only when press and release hit the same name lets a user cancel by
				// sliding off a button.
				if(rez == rez2)
				{
					
					
					if(rez2=="BackDugme")
					{
						// Scale is reset to 1 before the screen is turned off, because
						// deactivation cuts the reverse scale animation short and the button would
						// otherwise reappear enlarged.
						GameObject.Find(rez2).transform.localScale = new Vector3(1f,1f,1f);
						DrugiEkran.SetActive(true);
						this.gameObject.SetActive(false);
						
					}
					if(rez2=="BrusDugme")
					{
						// Karakter stores 1 or 2 for the chosen character.
						PlayerPrefs.SetInt("Karakter",1);
						CetvrtiEkran.SetActive(true);
						GameObject.Find(rez2).transform.localScale = new Vector3(1f,1f,1f);
						this.gameObject.SetActive(false);
					}
					if(rez2=="StivenDugme")
					{
						if(StivenUnlocked)
						{
							PlayerPrefs.SetInt("Karakter",2);
							CetvrtiEkran.SetActive(true);
							GameObject.Find(rez2).transform.localScale = new Vector3(1f,1f,1f);
							this.gameObject.SetActive(false);
						}
						else
						{
							GameObject.Find(rez2).transform.localScale = new Vector3(1f,1f,1f);
							// A locked character sends ProveriOnline and opens EkranZaStivena in
							// place of this screen.
							KomunikacijaGame.SendMessage("ProveriOnline");
							EkranZaStivena.SetActive(true);
							this.gameObject.SetActive(false);
						}
						
						
					}
					if(rez2=="Srce")
					{
						KomunikacijaGame.SendMessage("ProveriOnline");
						EkranGledajVideoDaDobijesZivot.SetActive(true);
						
					}
					
					if(rez2=="OKEkranGledajVideoDaDobijesZivot")
					{
						// Closing any dialog sets MogaAktivanEkran back to 2, this screen's
						// number.
						KomunikacijaGame.SendMessage("GetMore",1);
						
						EkranGledajVideoDaDobijesZivot.SetActive(false);
						
						MogaPrvaScena.MogaAktivanEkran = 2;
						Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
					}
					if(rez2=="SlicicaSrculencaDugme")
					{
						KomunikacijaGame.SendMessage("GetMore",1);
						
						EkranGledajVideoDaDobijesZivot.SetActive(false);
						
						MogaPrvaScena.MogaAktivanEkran = 2;
						Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
					}
					if(rez2=="UgasiDijalogEkranGledajVideoDaDobijesZivot")
					{
						EkranGledajVideoDaDobijesZivot.SetActive(false);
						
						MogaPrvaScena.MogaAktivanEkran = 2;
						Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
					}
					
					if(rez2=="OKEkranNemaVideoOglasa")
					{
						EkranNemaVideoOglasa.SetActive(false);
						
						MogaPrvaScena.MogaAktivanEkran = 2;
						Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
					}
					if(rez2=="UgasiDijalogEkranNemaVideoOglasa")
					{
						EkranNemaVideoOglasa.SetActive(false);
						
						MogaPrvaScena.MogaAktivanEkran = 2;
						Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
					}
					
					if(rez2=="OKEkranNijeOnline")
					{
						EkranNijeOnline.SetActive(false);
						
						MogaPrvaScena.MogaAktivanEkran = 2;
						Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
					}
					if(rez2=="UgasiDijalogEkranNijeOnline")
					{
						EkranNijeOnline.SetActive(false);
						
						MogaPrvaScena.MogaAktivanEkran = 2;
						Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
					}
					
					
				}
			}
			
		}	
	}
	
	/// <summary>
	/// Unlike Ekran2's version, this animates every hit object, so each one needs a DugmeScaleUp
	/// clip. On release the clip plays backward from its end.
	/// </summary>
	void AnimateButton(GameObject btn, int Onoff){
		
		if(Onoff == 1)
		{
			ZvukGame.SendMessage("PustiZvuk",1);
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
	
	/// <summary>
	/// Same 30-unit raycast as in Ekran2, returning the hit object's name or string.Empty.
	/// </summary>
	string RaycastFunct(Vector3 tach)
	{
		RaycastHit rezHit;
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if(Physics.Raycast(ray, out rezHit, 30f))
		return rezHit.transform.name;
		else
		return string.Empty;
	}
	
	void MogaBack()
	{
		DrugiEkran.SetActive(true);
		this.gameObject.SetActive(false);
	}
	
	void MogaSrce()
	{
		KomunikacijaGame.SendMessage("ProveriOnline");
		EkranGledajVideoDaDobijesZivot.SetActive(true);
	}
	
	/// <summary>
	/// Does not reset the button scale as the tap path does.
	/// </summary>
	void MogaBrus()
	{
		PlayerPrefs.SetInt("Karakter",1);
		
		CetvrtiEkran.SetActive(true);
		this.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// A locked character opens EkranZaStivena without sending ProveriOnline.
	/// </summary>
	void MogaStiven()
	{
			if(StivenUnlocked)
			{
				PlayerPrefs.SetInt("Karakter",2);

				CetvrtiEkran.SetActive(true);
				this.gameObject.SetActive(false);
			}
			else
			{
				EkranZaStivena.SetActive(true);
				this.gameObject.SetActive(false);
			}
	}
}
