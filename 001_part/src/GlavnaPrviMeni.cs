using UnityEngine;
using System.Collections;

/// <summary>
/// Start-up of the main menu: writes default settings, counts launches, chooses the first screen
/// and requests start-up ads.
/// </summary>
public class GlavnaPrviMeni : MonoBehaviour {

	public AudioSource PozadinskaPrvi;
	public GameObject JeziciXDugme;
	public GameObject FacebookEkran, JeziciEkran, GoogleEkran, PrviEkran, DrugiEkran, TreciEkran, CetvrtiEkran;

	bool FaceLogovan, GoogleLogovan;
	public static bool boolFaceGPlusTwit;
	int PaljenjePoRedu;
	
	public static int UcitajSta = 1;
	
	bool PaliFaceGoogle; //Upali se na svakih 6 puta
	bool boolzareklame;
	
	void Awake()
	{
	}

	// Use this for initialization
	void Start () {
		
		// Resets the time scale in case the previous scene left the game paused.
		Time.timeScale = 1;
		
		
		if(PlayerPrefs.HasKey("Vibration")) //Vibracija ok
		{
		}
		else //ako ne postoji podesava se
		{
			PlayerPrefs.SetInt("Vibration", 0); //setuj je off
			PomerajBrusa.vibracija = false;
		}
		
		
		//Pozadinska muzika ok
		if(PlayerPrefs.HasKey("Music"))
		{
			if(PlayerPrefs.GetInt("Music") == 0)
			{
				PozadinskaPrvi.volume = 0;
			}
		}
		else
		{
			PlayerPrefs.SetInt("Music", 1); //Setuj na ON
			PozadinskaPrvi.volume = 1;
		}
		
		//Zvuci ok
		if(!PlayerPrefs.HasKey("Sounds"))
		{
			PlayerPrefs.SetInt("Sounds", 1); //Setuj na ON
		}
		
		
		if(PlayerPrefs.HasKey("PaljenjePoRedu"))
		{
			PaljenjePoRedu = PlayerPrefs.GetInt("PaljenjePoRedu");
			// UcitajSta is static and keeps its value across scene loads; 1 counts a new launch,
			// while returning from another scene with a different value does not.
			if(UcitajSta == 1)
			{
				//Budjen je, povecaj
				PaljenjePoRedu ++;
				PlayerPrefs.SetInt("PaljenjePoRedu", PaljenjePoRedu);
			}
		}
		else
		{
			PaljenjePoRedu = 1; //Povecaj
			PlayerPrefs.SetInt("PaljenjePoRedu",PaljenjePoRedu);
			// On the very first launch it forces the first screen, so no login prompt appears
			// then.
			UcitajSta = 0; //Idi na 1. ekran
		}
		
		// Login prompts appear only on every sixth counted launch, for example 6 or 12, and only
		// while a login is missing.
		if(PaljenjePoRedu % 6 == 0)
		{
			PaliFaceGoogle = true;
		}
		
		
		
		//Ispitaj da li je logovan na Facebook, sve dok se ne logujes, pali fejsbuk ekran za login
		if(PlayerPrefs.HasKey("FacebookLoged"))
		{
			FaceLogovan = true;
		}
		
		
		
		//da li je logovan na Google, sve dok se ne logujes, pali google ekran za login
		if(PlayerPrefs.HasKey("GoogleLogovan"))
		{
			GoogleLogovan = true;
		}

		
		
		//U zavisnosti koji je ekran palj
		if(UcitajSta == 1 && PaliFaceGoogle)
		{
			if(!FaceLogovan) FacebookEkran.SetActive(true);
			else if(!GoogleLogovan) GoogleEkran.SetActive(true);
			else PrviEkran.SetActive(true);
		} 
		else if(UcitajSta == 1) PrviEkran.SetActive(true);
		else if(UcitajSta == 2) DrugiEkran.SetActive(true);
		else if(UcitajSta == 3) CetvrtiEkran.SetActive(true);
		else if(UcitajSta == 0) PrviEkran.SetActive(true);
		
		
		
		
		// Value 1 requests start-up ads once; it is changed to 2 so later loads of this menu skip
		// them.
		if(PlayerPrefs.GetInt("UpaliReklame") == 1)
		{
			PlayerPrefs.SetInt("UpaliReklame", 2);
			StartCoroutine(PustiReklamePosle3sek());
		}
	}
	
	
	
	static public bool booldijalogiline = true;
	
	
	IEnumerator PustiReklamePosle3sek()
	{
		// Waits 0.01 s, not 3 s as the name says.
		yield return new WaitForSeconds(0.01f);
		GameObject.Find("Komunikacija").SendMessage("Reklame", "napocetku");
	}
	
	
	//Pri povratku iz background stanja:
	//0 - pusti reklame
	//>0 smanji za 1
	//<0 postavi na 0
	
	public static int FB = 0;
	/// <summary>
	/// On each return from background: FB 0 shows the resume ad, a positive FB skips one resume and
	/// counts down, and a negative FB is reset to 0 without an ad.
	/// </summary>
	void OnApplicationPause(bool status)
	{
		//status == true to nam je background mode
		//status == false to nam je foreground mode
		if(!status) //Ispusta se da je foreground mode
		{
			if(FB == 0)
			{
				GameObject.Find("Komunikacija").SendMessage("Reklame", "naonresume");
			}
			else if(FB > 0)
			{
				FB --;
			}
			else
			{
				FB = 0;
			}
 		}
	}
}
