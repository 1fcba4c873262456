/*
 * Runs the pause overlay. Activating it marks the screen in MogaGlavnaScena.MogaAktivanEkran and
 * stops the random music, and each frame it turns a press and release on the same named collider
 * into an action. Resume and close restore the music, set Time.timeScale back to 1 and deactivate
 * the overlay. Main menu and restart spend one life stored in PlayerPrefs before loading scene 2
 * with GlavnaPrviMeni.UcitajSta set to 2 or 3. The private Moga methods repeat these actions
 * without the raycast step.
 */
using System;
using System.Collections;
using UnityEngine;

public class PauseMenu : MonoBehaviour
{
	//vraca koji je btn pogodjen
	private string rez;
	
	//za knockout dugme
	public GameObject SoundHolder;
	public GameObject Settings;
	public GameObject KomunikacijaGame;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	void OnEnable()
	{
		// 0 marks the pause screen as active; each exit path here sets it back to -1.
		MogaGlavnaScena.MogaAktivanEkran = 0;
		SoundHolder.SendMessage("PustiZvuk",1);
		//pauzira muziku
		SoundHolder.SendMessage("CancelRandom");
	}
	
	// Update is called once per frame
	void Update ()
	{
		// While Settings is shown, Escape leaves this menu open.
		if (Input.GetKeyUp (KeyCode.Escape) && !this.Settings.activeInHierarchy) 
		{
			SoundHolder.SendMessage("StartRandom");
		  	Time.timeScale = 1;
			MogaGlavnaScena.MogaAktivanEkran = -1;
			gameObject.SetActive(false);
		}
		
		
		if(Input.GetMouseButtonDown(0))
		{
			rez = RaycastFunct(Input.mousePosition);
			
			// An empty name means the ray hit nothing, so no button animates.
			if(rez != string.Empty)
			{
				AnimateButton(GameObject.Find(rez),1);
			}
		}
		else if (Input.GetMouseButtonUp(0))
		{
			if(rez != string.Empty)
			{
				AnimateButton(GameObject.Find(rez),2);
				string TrenutniBtn = RaycastFunct(Input.mousePosition);
				// An action fires only when the release lands on the same object as the press, so
				// dragging off a button cancels it.
				if(rez == TrenutniBtn)
				{
					//proveri sta je rez 
					if (TrenutniBtn == "MainMenuDugme")
					{
						// dekrementira broj zivota za 1 i loaduje prvo levelu
						int broj = PlayerPrefs.GetInt("BrojZivota");
						broj--;
						// Only the step from 1 to 0 starts the refill timer and, if enabled,
						// notifications.
						if(broj == 0)
						{
							SacuvajSledeceVreme();
							if(PlayerPrefs.GetString("notification") == "on")
							{
								KomunikacijaGame.SendMessage("UpaliNotifikacije");
							}
						}
						PlayerPrefs.SetInt("BrojZivota", broj);
						
						Time.timeScale = 1;
						
						GlavnaPrviMeni.UcitajSta = 2;

						Application.LoadLevel(2);
					}
					
					else if (TrenutniBtn == "ResumeDugme")
					{	
						KomunikacijaGame.SendMessage("ObustaviReklame");
						//pali muziku
						SoundHolder.SendMessage("StartRandom");
					  	Time.timeScale = 1;
						MogaGlavnaScena.MogaAktivanEkran = -1;
						gameObject.SetActive(false);
					}
					//close dugme
					else if (TrenutniBtn == "xDugme5")
					{	
						//pali muziku
						SoundHolder.SendMessage("StartRandom");
					  	Time.timeScale = 1;
						MogaGlavnaScena.MogaAktivanEkran = -1;
						gameObject.SetActive(false);
					}
					
					
					//DUGME ZA SETTINGS
					else if (TrenutniBtn == "SettingsDugme")
					{
						//pali settings
						Settings.SetActive(true);
					}
					
					//DUGME ZA RESTART
					else if (TrenutniBtn == "RestartDugme")
					{
						//pokreni level
						Time.timeScale = 1;
						
						//dekrements broj zivota
						int broj = PlayerPrefs.GetInt("BrojZivota");
						broj--;
						if(broj == 0)
						{
							SacuvajSledeceVreme();
							if(PlayerPrefs.GetString("notification") == "on")
							{
								KomunikacijaGame.SendMessage("UpaliNotifikacije");
							}
						}
						PlayerPrefs.SetInt("BrojZivota", broj);
						
						//loaduj level
						GlavnaPrviMeni.UcitajSta = 3;

						Application.LoadLevel(2);
					}
					
					// settings sa zvona
					else if (TrenutniBtn == "ZPodesavanjaDugme")
					{
						// Relies on the main camera's child at index 4 being the panel to open;
						// reordering the camera's children changes what this shows.
						Camera.main.transform.GetChild(4).gameObject.SetActive(true);
						gameObject.SetActive(false);
					}
				}
			}
		}
	}
	
	//=============
	// animacije za dugmice
	private void AnimateButton(GameObject btn, int Onoff)
	{
		if( btn.name != "Slider" && btn.name != "Zatamni")
		{
			// A tiny timeScale lets the button animation advance while the game stays almost
			// frozen; speed 1000 times 0.001 gives normal playback speed.
			Time.timeScale = 0.001f;
			
			if(Onoff == 1)
			{
				SoundHolder.SendMessage("PustiZvuk",1);
				btn.animation["DugmeScaleUp"].speed = 1000;
				btn.animation.Play("DugmeScaleUp");
			}
			else
			{
				btn.animation["DugmeScaleUp"].speed = -1000;
				btn.animation["DugmeScaleUp"].normalizedTime = 1;
				btn.animation.Play("DugmeScaleUp");
				// Deactivating this object, as Resume does right after, stops this coroutine, so
				// timeScale stays 1 in that case.
				StartCoroutine (CekajAnimaciju());
			}
			
		}
	}
	
	IEnumerator CekajAnimaciju ()
	{
		// WaitForSeconds counts scaled time, so at timeScale 0.001 this is about 0.34 real
		// seconds, enough for the reverse animation before the game freezes again.
		yield return new WaitForSeconds (0.00034f);
		Time.timeScale = 0;
	}
	
	//==================
	//funkcija koja vraca na koje je dugme prozveo raycast
	private string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(ray, out hit, 30f))
		{
			Transform objectHit = hit.transform;
			return objectHit.name;
		}
		else
		{
			return string.Empty;
		}
	}
	
	// SACUVA SLEDECE VREME ZA 10 MINUTA
	private void SacuvajSledeceVreme()
	{
		DateTime vreme = System.DateTime.Now;
		
		// Each field of the moment ten minutes from now is stored separately; at 23:55 on the last
		// day of a month the stored time rolls to 00:05 with the next day, month and possibly
		// year.
		DateTime ZaJedanMinut = vreme.AddMinutes(10);
		TimeSpan razlika = vreme - ZaJedanMinut;
		
		PlayerPrefs.SetInt("godina",  ZaJedanMinut.Year);
		PlayerPrefs.SetInt("mesec",  ZaJedanMinut.Month);
		
		PlayerPrefs.SetInt("dan",  ZaJedanMinut.Day);
		
		//trenutni sat i minut + odredjeni broj minuta kada dolazi sledeci zivot
		PlayerPrefs.SetInt("sat",  ZaJedanMinut.Hour);
		PlayerPrefs.SetInt("minut",  ZaJedanMinut.Minute);
		PlayerPrefs.SetInt("sekunda",  ZaJedanMinut.Second); // cisto za logiku, ne treba nam ni za sta drugo
	}
	
	private void MogaBack()
	{
		KomunikacijaGame.SendMessage("ObustaviReklame");
		//pali muziku
		SoundHolder.SendMessage("StartRandom");
		Time.timeScale = 1;
		MogaGlavnaScena.MogaAktivanEkran = -1;
		gameObject.SetActive(false);
		
	}
	
	private void MogaSettings()
	{
		Settings.SetActive(true);
	}
	
	private void MogaMainMenu()
	{
		// dekrementira broj zivota za 1 i loaduje prvo levelu
		int broj = PlayerPrefs.GetInt("BrojZivota");
		broj--;
		if(broj == 0)
		{
			SacuvajSledeceVreme();
			if(PlayerPrefs.GetString("notification") == "on")
			{
				KomunikacijaGame.SendMessage("UpaliNotifikacije");
			}
		}
		PlayerPrefs.SetInt("BrojZivota", broj);
		
		Time.timeScale = 1;
		
		GlavnaPrviMeni.UcitajSta = 2;

		Application.LoadLevel(2);		
	}
	
	private void MogaRestart()
	{
		//pokreni level
		Time.timeScale = 1;
		
		//dekrements broj zivota
		int broj = PlayerPrefs.GetInt("BrojZivota");
		broj--;
		if(broj == 0)
		{
			SacuvajSledeceVreme();
			if(PlayerPrefs.GetString("notification") == "on")
			{
				KomunikacijaGame.SendMessage("UpaliNotifikacije");
			}
		}
		PlayerPrefs.SetInt("BrojZivota", broj);
		
		GlavnaPrviMeni.UcitajSta = 3;

		Application.LoadLevel(2);
	}
	
	private void MogaContinue()
	{
		//pali muziku
		KomunikacijaGame.SendMessage("ObustaviReklame");
		SoundHolder.SendMessage("StartRandom");
	  	Time.timeScale = 1;
		MogaGlavnaScena.MogaAktivanEkran = -1;
		gameObject.SetActive(false);
	}
}
