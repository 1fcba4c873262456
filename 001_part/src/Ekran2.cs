/*
 * Drives the level-select screen: a horizontal strip of level thumbnails split into two pages,
 * moved by swipes, arrows or direct taps. OnEnable and CloudRezultat set OtkljucanoDo from
 * PlayerPrefs or from a cloud string. They then dim locked thumbnails, pulse the next level, place
 * the strip on page 1 (x 0) or page 2 (x -24) and send the page to MogaEkran2. Update turns mouse
 * press, hold and release into drags, taps and swipes, finding what was touched by raycasting and
 * reading the hit object's name. PomeriAuto then slides the strip to KrajnjaLeveli. Choosing a
 * level stores it under the PlayerPrefs key nivo and swaps this screen for TreciEkran, and the
 * Moga methods repeat the tap actions without touch input.
 */
using UnityEngine;

public class Ekran2 : MonoBehaviour {

	public GameObject[] Nivoi;
	public GameObject[] ZvezdiceHolderi; //holderi za zvezdice
	public GameObject[] CheckCmarCi; //zvezdice od holdera
	public GameObject KomunikacijaGame;
	public GameObject ZvukGame;
	/// <summary>
	/// Zero-based index of the highest unlocked thumbnail. Level N sits at index N-1, so a value of
	/// k makes levels 1 to k+1 playable.
	/// </summary>
	int OtkljucanoDo = 0; //otkljucano samo nivo 1
	public GameObject[] SliciceNivoi;

	public GameObject PrviEkran;
	public GameObject TreciEkran;

	public Transform TackicaLevo;
	public Transform TackicaDesno;
	/// <summary>
	/// Page-dot scales: the dot of the current page gets VecaTackica and the other dot gets
	/// ManjaTackica.
	/// </summary>
	private Vector3 ManjaTackica = new Vector3(0.5f,0.5f,1f);
	private Vector3 VecaTackica = new Vector3(1f,1f,1f);
	public float pozXSlider;

	public GameObject Levels; //referenca na parent objekat svih nivoa
	/// <summary>
	/// Set on press and cleared on release; empty means the press hit nothing.
	/// </summary>
	string rez; //sluzi za vracanje imena objekta na touchu
	int brojLevela; //sluzi za vracanje koja se slicica diraj
	float VremeKlika; //sluzi za testiranje klika ili drag-a
	float PozicijaKlik; //sluzi za vracanje odgovarajuce pozicije
	bool pomeriLevo;
	bool pomeriDesno;
	Vector3 MisPozicija;
	Vector3 MisPozicijaKraj;
	/// <summary>
	/// Strip position when the press began; the drag offset is added to it.
	/// </summary>
	Vector3 PocetnaLeveli;
	/// <summary>
	/// Target of the automatic slide; reset to the strip's current position on every press.
	/// </summary>
	Vector3 KrajnjaLeveli;
	bool PomeriAuto;
	/// <summary>
	/// World x limits that the drag clamps the strip to.
	/// </summary>
	public float LevoGranica;
	public float DesnoGranica;
	bool EndlessOtkljucan;

	int BrojZivota;
	public TextMesh ZivotiSrce;

	public GameObject MogaEkran2;

	public GameObject MogaEkranGledajVideoDaDobijesZivot;
	public GameObject MogaEkranNemaVideoOglasa;
	public GameObject MogaEkranNijeOnline;
	public GameObject EkranGledajVideoDaDobijesZivot;
	public GameObject EkranNemaVideoOglasa;
	public GameObject EkranNijeOnline;

	//granice za svaki level tim redom
	int[] GranicaZaJednuZvezdicu = new int[11]; //default
	public int[] GranicaZaDveZvezdice = new int[]{500, 500,500,500,500,500,500,500,500,500,500};
	public int[] GranicaZaTriZvezdice = new int[]{100, 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000};
	
	/// <summary>
	/// Slide speed in world units per second, used as the MoveTowards step.
	/// </summary>
	public float BrzinaSlide = 10f;
	/// <summary>
	/// Minimum world x distance between press and release that counts as a swipe to a page.
	/// </summary>
	public float MinRazlika = 5f;

	/// <summary>
	/// Static, so Ekran3 reads it too; when set, every OnEnable writes full unlocking to
	/// PlayerPrefs.
	/// </summary>
	public static bool sveotkljucano=false;
	
	void OnEnable(){
		MogaPrvaScena.MogaAktivanEkran = 1;
		Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
	// With sveotkljucano the stored progress is overwritten with 11, the highest index, before it
	// is read.
	if(sveotkljucano)
		PlayerPrefs.SetInt("OtkljucanoDo",11);

		if (PlayerPrefs.HasKey("OtkljucanoDo"))
		{
			OtkljucanoDo = PlayerPrefs.GetInt("OtkljucanoDo");
		}
		else
		{
			// A missing key is created as 0, so only level 1 is open on a first run.
			PlayerPrefs.SetInt("OtkljucanoDo", 0);
			
		}

		// Page 1 is sent first and the page-2 branch below sends 2 afterwards, so MogaEkran2 ends
		// up with the page actually shown.
		MogaEkran2.SendMessage("Pozicija",1);
		
		
		// Keeps the index inside the twelve thumbnails, index 11 being level 12.
		if(OtkljucanoDo>11)
			OtkljucanoDo = 11;
		
		// Past index 5 the newest unlocked level sits on the second page, so the strip opens at x
		// = -24 with the right dot enlarged.
		if(OtkljucanoDo>5)
		{
			Levels.transform.position = new Vector3(-24f,Levels.transform.position.y,Levels.transform.position.z);
			TackicaLevo.localScale = ManjaTackica;
			TackicaDesno.localScale = VecaTackica;
			MogaEkran2.SendMessage("Pozicija",2);
		}
		else
		{
			Levels.transform.position = new Vector3(0f,-.73f,0f);
			TackicaLevo.localScale = VecaTackica;
			TackicaDesno.localScale = ManjaTackica;
		}
		
		// Pulses the thumbnail of the newest playable level, level OtkljucanoDo+1.
		Nivoi[OtkljucanoDo].animation.Play("playpulse");

		if(PlayerPrefs.HasKey("EndlessOtkljucan"))
			EndlessOtkljucan = true;
		
		// Only darkens thumbnails above the unlocked index; CloudRezultat and OtkljucaoNivoe are
		// the ones that brighten.
		for(int i = 0; i < 12; i++)
		{
			if(i > OtkljucanoDo)
			{
				SliciceNivoi[i].renderer.material.color = new Color(0.2f,0.2f,0.2f,1f);
			}
		}
		
		
		ManjaTackica = new Vector3(0.5f,0.5f,1f);
		VecaTackica = new Vector3(1f,1f,1f);
		
		SrediZvezdice();
		// OtkljucanoDo+2 is the first level number that is still locked.
		MogaEkran2.SendMessage("Aktiviraj",OtkljucanoDo+2);

		
	}
	
	// Use this for initialization
	void Start () {
		
		// Looks the object up by name, replacing any inspector reference.
		KomunikacijaGame = GameObject.Find("Komunikacija");
		// GetInt returns 0 when the key is missing, so the heart then shows 0.
		BrojZivota = PlayerPrefs.GetInt("BrojZivota");
		ZivotiSrce.text = BrojZivota.ToString();

		if(PlayerPrefs.HasKey("EndlessOtkljucan"))
			EndlessOtkljucan = true;

		// Start runs after the first OnEnable, so this repeats the dimming with the value OnEnable
		// already loaded.
		for(int i = 0; i < 12; i++)
		{
			if(i > OtkljucanoDo)
			{
				SliciceNivoi[i].renderer.material.color = new Color(0.2f,0.2f,0.2f,1f);
			}
		}
		
		
		ManjaTackica = new Vector3(0.5f,0.5f,1f);
		VecaTackica = new Vector3(1f,1f,1f);
		
		SrediZvezdice();
		
		
	}
	
	/// <summary>
	/// Brightens thumbnails at indexes 0 to 10; index 11 keeps its colour.
	/// </summary>
	void OtkljucaoNivoe()
	{
		
		for(int i = 0; i < 11; i++)
		{
			SliciceNivoi[i].renderer.material.color = new Color(1f,1f,1f,1f);
		}
	}

	/// <summary>
	/// Turns on the check mark for each level from 1 to OtkljucanoDo that has a stored high score;
	/// for k = 3 it tests highscoreNivo1 to highscoreNivo3. Marks are only switched on, never off.
	/// </summary>
	void SrediZvezdice(){
		
		for(int z=0; z < OtkljucanoDo && z < 11; z++)
		{
			if(PlayerPrefs.HasKey("highscoreNivo"+(z+1).ToString()))
			{
				int	Rezultat = PlayerPrefs.GetInt("highscoreNivo" + (z+1).ToString());
				UkljuciZvezdice(z);
				
			}
		}





	}


	/// <summary>
	/// Nivo is the zero-based index, one less than the level number.
	/// </summary>
	void UkljuciZvezdice(int Nivo){
		
		//ukljuci cmarcine
		CheckCmarCi[Nivo].SetActive(true);
		
	}
	
	/// <summary>
	/// The cloud result arrives as a decimal string, and int.Parse throws on anything else. As in
	/// OnEnable, the value is clamped to 11.
	/// </summary>
	public void CloudRezultat(string pom){
		// Only the in-memory value changes: nothing is written to PlayerPrefs here and the check
		// marks are not refreshed.
		OtkljucanoDo = int.Parse(pom);
		if(OtkljucanoDo>11)
			OtkljucanoDo = 11;
		MogaEkran2.SendMessage("Aktiviraj",OtkljucanoDo+2);
		
		for(int i = 0; i < 12; i++)
		{
			if(i > OtkljucanoDo)
			{
				SliciceNivoi[i].renderer.material.color = new Color(0.2f,0.2f,0.2f,1f);
			}
			else
			{
				SliciceNivoi[i].renderer.material.color = new Color(1f,1f,1f,1f);
			}
		}

		
		// There is no page-1 branch, so a value of 5 or less leaves the strip where it is.
		if(OtkljucanoDo>5)
		{
			Levels.transform.position = new Vector3(-24f,Levels.transform.position.y,Levels.transform.position.z);
			TackicaLevo.localScale = ManjaTackica;
			TackicaDesno.localScale = VecaTackica;
			MogaEkran2.SendMessage("Pozicija",2);
		}
		
		// Stops every pulse first so that only the new current level pulses.
		for(int i=0; i<12; i++)
		{
			Nivoi[i].animation.Stop("playpulse");
		}
		Nivoi[OtkljucanoDo].animation.Play("playpulse");
		
	}
	
	// Update is called once per frame
	void Update () {
				
		// Escape goes back to PrviEkran only while none of the three dialogs is open.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			if(!EkranGledajVideoDaDobijesZivot.activeInHierarchy && !EkranNemaVideoOglasa.activeInHierarchy && !EkranNijeOnline.activeInHierarchy)
			{
				PrviEkran.SetActive(true);
				this.gameObject.SetActive(false);
			}
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			// World position of the press; drag and swipe distances are measured from its x.
			MisPozicija = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			PocetnaLeveli = Levels.transform.position;
			// On this same frame the PomeriAuto check below finds the strip already at its target
			// and ends any slide still running, so the slide cannot fight the drag.
			KrajnjaLeveli = Levels.transform.position;
			
			rez = RaycastFunct(Input.mousePosition);
			// Level thumbnails are skipped inside AnimateButton.
			if(rez != string.Empty)  AnimateButton(GameObject.Find(rez),1);
			if(rez.Contains("Level"))
			{
				VremeKlika = Time.time;
				// Names are read as Level followed by a number, so Level7 gives 7. The press time
				// lets the release tell a tap from a drag.
				brojLevela = int.Parse(rez.Substring(5));
			}
			
		}
		else if(Input.GetMouseButton(0))
		{
			// While the button is held, the strip follows the pointer's world x offset from the
			// press, clamped to LevoGranica and DesnoGranica. Presses that start on the back or
			// heart button don't drag.
			if(rez!="BackDugme" && rez!="Srce")
				Levels.transform.position= new Vector3(Mathf.Clamp(PocetnaLeveli.x + (Camera.main.ScreenToWorldPoint(Input.mousePosition).x - MisPozicija.x),LevoGranica,DesnoGranica),Levels.transform.position.y,Levels.transform.position.z);
	}
		else if (Input.GetMouseButtonUp(0))
		{
			if(rez != string.Empty)
			{
				AnimateButton(GameObject.Find(rez),2);
				string rez2 = RaycastFunct(Input.mousePosition);
				// Actions fire only when press and release hit the same object name.
				if(rez == rez2)
				{
					// A level counts as tapped only if released within 0.2 s of the press; a
					// slower release is treated as a drag.
					if(rez2.Contains("Level") && (Time.time < (VremeKlika + 0.2f)))
					{
						// With OtkljucanoDo 3, levels 1 to 4 open (4 < 5), while Level5 plays
						// refusal sound 2.
						if(brojLevela<(OtkljucanoDo+2))
						{
							PlayerPrefs.SetInt("nivo", brojLevela);
							PlayerPrefs.Save();
							TreciEkran.SetActive(true);
							ZvukGame.SendMessage("PustiZvuk",1);
							this.gameObject.SetActive(false);

						}
						else if(brojLevela == 12 && EndlessOtkljucan)
						{
							// Level 12 can also open through the EndlessOtkljucan key, whose
							// presence alone is checked.
							PlayerPrefs.SetInt("nivo", brojLevela);
							PlayerPrefs.Save();
							TreciEkran.SetActive(true);
							ZvukGame.SendMessage("PustiZvuk",1);
							this.gameObject.SetActive(false);
						}
						else
							ZvukGame.SendMessage("PustiZvuk",2);
						
					}

					if(rez2=="BackDugme")
					{
						PrviEkran.SetActive(true);
						this.gameObject.SetActive(false);
					}
					// Arrow targets survive the swipe check below, which overrides them only when
					// the pointer moved more than MinRazlika.
					if(rez2=="StrelicaLevo")
					{
						TackicaLevo.localScale = VecaTackica;
						TackicaDesno.localScale = ManjaTackica;
						KrajnjaLeveli = new Vector3(0f,-.73f,0f);
						PomeriAuto = true;
						
						MogaEkran2.SendMessage("Pozicija",1);
					}
					if(rez2=="StrelicaDesno")
					{
						TackicaLevo.localScale = ManjaTackica;
						TackicaDesno.localScale = VecaTackica;
						KrajnjaLeveli = new Vector3(-24f,-.73f,0f);
						PomeriAuto = true;
						
						MogaEkran2.SendMessage("Pozicija",2);
					}
					if(rez2=="Srce")
					{
						// Sends ProveriOnline to the communication object before the dialog opens.
						KomunikacijaGame.SendMessage("ProveriOnline");
						EkranGledajVideoDaDobijesZivot.SetActive(true);
						
					}
					
					if(rez2=="OKEkranGledajVideoDaDobijesZivot")
					{
						// GetMore with 1 is sent for both the OK button and the heart picture.
						// Closing any dialog sets MogaAktivanEkran back to 1.
						KomunikacijaGame.SendMessage("GetMore",1);
						
						EkranGledajVideoDaDobijesZivot.SetActive(false);
						
						MogaPrvaScena.MogaAktivanEkran = 1;
						Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
					}
					if(rez2=="SlicicaSrculencaDugme")
					{
						KomunikacijaGame.SendMessage("GetMore",1);
						
						EkranGledajVideoDaDobijesZivot.SetActive(false);
						
						MogaPrvaScena.MogaAktivanEkran = 1;
						Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
					}
					if(rez2=="UgasiDijalogEkranGledajVideoDaDobijesZivot")
					{
						EkranGledajVideoDaDobijesZivot.SetActive(false);
						
						MogaPrvaScena.MogaAktivanEkran = 1;
						Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
					}
					
					if(rez2=="OKEkranNemaVideoOglasa")
					{
						EkranNemaVideoOglasa.SetActive(false);
						
						MogaPrvaScena.MogaAktivanEkran = 1;
						Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
					}
					if(rez2=="UgasiDijalogEkranNemaVideoOglasa")
					{
						EkranNemaVideoOglasa.SetActive(false);
						
						MogaPrvaScena.MogaAktivanEkran = 1;
						Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
					}
					
					if(rez2=="OKEkranNijeOnline")
					{
						EkranNijeOnline.SetActive(false);
						
						MogaPrvaScena.MogaAktivanEkran = 1;
						Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
					}
					if(rez2=="UgasiDijalogEkranNijeOnline")
					{
						EkranNijeOnline.SetActive(false);
						
						MogaPrvaScena.MogaAktivanEkran = 1;
						Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
					}
					
				}
			}
			
			// The swipe check runs on every release, including releases over buttons.
			MisPozicijaKraj = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			float Razlika = MisPozicijaKraj.x - MisPozicija.x;
			// A positive difference means the pointer moved right, so the strip goes to page 1 at
			// x 0. With MinRazlika 5, releasing 6 units left of the press gives -6 and page 2.
			if(Razlika>MinRazlika)
			{
				TackicaLevo.localScale = VecaTackica;
				TackicaDesno.localScale = ManjaTackica;
				KrajnjaLeveli = new Vector3(0f,-.73f,0f);
				PomeriAuto = true;
				
				MogaEkran2.SendMessage("Pozicija",1);
			}
			else if(Razlika<-MinRazlika)
			{
				TackicaLevo.localScale = ManjaTackica;
				TackicaDesno.localScale = VecaTackica;
				KrajnjaLeveli = new Vector3(-24f,-.73f,0f);
				PomeriAuto = true;
				
				MogaEkran2.SendMessage("Pozicija",2);
			}
			else
			{
				// A short move keeps KrajnjaLeveli, which is either the press position or an
				// arrow's target, so a small drag snaps back.
				PomeriAuto = true;
			}
			
			rez = string.Empty;
		}
		
		
		if(PomeriAuto)
		{
			// MoveTowards lands exactly on the target without overshooting, so the exact x
			// comparison ends the slide.
			Levels.transform.position = Vector3.MoveTowards(Levels.transform.position,KrajnjaLeveli,Time.deltaTime*BrzinaSlide);
			if(Levels.transform.position.x == KrajnjaLeveli.x)
			{
				PomeriAuto = false;
			}
		}
			
		
		
	}

	/// <summary>
	/// On press, plays DugmeScaleUp forward with click sound 1. On release, plays it backward from
	/// its end (speed -1, normalizedTime 1). Objects whose name contains Level get no animation.
	/// </summary>
	void AnimateButton(GameObject btn, int Onoff){
		if(!btn.name.Contains("Level"))
		{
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
	}

	/// <summary>
	/// Returns the name of the object hit within 30 units along the camera ray through the point,
	/// or string.Empty; callers then find the object by that name with GameObject.Find.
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
	
	/// <summary>
	/// 1 slides to page 1 and 2 to page 2; other values are ignored. Unlike the arrows, this does
	/// not send Pozicija.
	/// </summary>
	void MogaPomeriNivoe(int pozicija) //1- levo
	{
		if(pozicija ==1)
		{
			TackicaLevo.localScale = VecaTackica;
			TackicaDesno.localScale = ManjaTackica;
			KrajnjaLeveli = new Vector3(0f,-.73f,0f);
			PomeriAuto = true;
		}
		else if(pozicija ==2)
		{
			TackicaLevo.localScale = ManjaTackica;
			TackicaDesno.localScale = VecaTackica;
			KrajnjaLeveli = new Vector3(-24f,-.73f,0f);
			PomeriAuto = true;
		}
	}
	
	/// <summary>
	/// Same unlock rules as a tap, but a refused level plays no sound.
	/// </summary>
	void MogaKlikLevel(int level)
	{
		if(level < (OtkljucanoDo + 2))
		{
			PlayerPrefs.SetInt("nivo", level);
			PlayerPrefs.Save();
			TreciEkran.SetActive(true);
			ZvukGame.SendMessage("PustiZvuk",1);
			this.gameObject.SetActive(false);
			
		}
		else if(level == 12 && EndlessOtkljucan)
		{
			PlayerPrefs.SetInt("nivo", level);
			PlayerPrefs.Save();
			TreciEkran.SetActive(true);
			ZvukGame.SendMessage("PustiZvuk",1);
			this.gameObject.SetActive(false);
		}
	}
	
	void MogaSrce()
	{
		KomunikacijaGame.SendMessage("ProveriOnline");
		EkranGledajVideoDaDobijesZivot.SetActive(true);
	}
	
	void MogaBack()
	{
		PrviEkran.SetActive(true);
		this.gameObject.SetActive(false);
	}
}
