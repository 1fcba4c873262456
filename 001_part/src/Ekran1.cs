/*
 * Drives a menu screen. It restores a stored count and login state from PlayerPrefs, lays out the
 * login, help and three-button group according to which logins are active, and turns taps into
 * actions. A tap is a raycast on press that records the hit object's name in rez and plays its
 * press animation, followed by a second raycast on release; the action runs only when both hit the
 * same name. Actions show other screens, deactivate this one or send messages to the Komunikacija
 * object, and the public Moga methods repeat several of them without any raycast.
 */
using UnityEngine;
using System.Collections;
public class Ekran1 : MonoBehaviour {

	public GameObject PlayDugme;
	public GameObject ZvukGame;
	public GameObject KomunikacijaGame;
	public GameObject SettingsEkran;
	public GameObject DrugiEkran;
	public GameObject LeaderBoardEkran;
	public GameObject FacebookDugme;
	public GameObject GoogleDugme;
	public GameObject DugmiciTriKomada;
	public GameObject CreditsEkran;

	/// <summary>
	/// Set only by the four login and logout handlers, and read together by SrediInterfejs.
	/// </summary>
	private bool LogovanNaFace;
	private bool LogovanNaGoogle;
	/// <summary>
	/// Name of the object hit at the last press, or string.Empty when the press hit nothing; it is
	/// kept until the next press, so the release branch compares against it.
	/// </summary>
	private string rez;

	//
	private int BrojZivota;
	public float  speed = 10f;
	public TextMesh ZivotiSrce;
	public GameObject MogaPrviEkran;
	public GameObject MogaEkranGledajVideoDaDobijesZivot;
	public GameObject MogaEkranNemaVideoOglasa;
	public GameObject MogaEkranNijeOnline;
	public GameObject DugmeRemoveAds;
	public GameObject MogaHelpDugme;
	public GameObject MogaHelpEkran;
	public GameObject EkranGledajVideoDaDobijesZivot;
	public GameObject EkranNemaVideoOglasa;
	public GameObject EkranNijeOnline;
	//

	// Use this for initialization
	void Start () {
		

		// Only the key's presence is tested; a first run stores 5, so later runs read the saved
		// count instead.
		if(PlayerPrefs.HasKey("BrojZivota")){
					BrojZivota = PlayerPrefs.GetInt ("BrojZivota");
		}else
		{
			BrojZivota=5; PlayerPrefs.SetInt("BrojZivota",5);
		}
		ZivotiSrce.text = BrojZivota.ToString ();

	
		// Replaces any inspector assignment with the active scene object named Komunikacija, which
		// every later SendMessage here goes to.
		KomunikacijaGame = GameObject.Find ("Komunikacija");
		// Login state comes from whether the key exists, not from its value; each handler sets the
		// button's visibility and re-runs the layout.
		if (PlayerPrefs.HasKey ("FacebookLoged")) {
			LogovaoSeNaFacebook();		
		} else {
			IzlogovaoSeNaFacebook();
		}
		if (PlayerPrefs.HasKey ("GoogleLogovan")) {
			LogovaoSeNaGoogle();		
		} else {
			IzlogovaoSeNaGoogle();
		}
		
	}


	/// <summary>
	/// Unity calls OnEnable before Start on first activation, so the layout here first runs with
	/// LogovanNaFace still false until Start applies the Facebook key; on later re-enables only the
	/// Google state is read again.
	/// </summary>
	void OnEnable(){
		MogaPrvaScena.MogaAktivanEkran = 0;
		Debug.Log ("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
		DugmeRemoveAds.SetActive (false);
		// DugmeScaleUp sits on a higher layer than playpulse, so in legacy Animation blending the
		// press animation takes precedence over the idle pulse while both play.
		PlayDugme.animation ["playpulse"].layer = 1;
		PlayDugme.animation ["DugmeScaleUp"].layer = 3;
		PlayDugme.animation.Play ("playpulse");//za pocetak da se vrti
		if (PlayerPrefs.HasKey ("GoogleLogovan")) {
			LogovaoSeNaGoogle();		
		} else {
			IzlogovaoSeNaGoogle();
		}

	}
		
	
	
	
	/// <summary>
	/// Positions depend on the two login flags, and a logged-in service's button is already
	/// inactive and is not moved. Example with neither logged in: Google at x -2.5, Facebook at
	/// -9.6, the group at 7.25 and help at (4, -4.32); with only Facebook logged in, Google moves
	/// to -6.6 and the group to 2.3.
	/// </summary>
	public void SrediInterfejs(){

		if (LogovanNaFace && LogovanNaGoogle) {
				   // With both logins the group shifts to -1.65 only when MogaPrvaScena.moga is
				   // true.
				   if(!MogaPrvaScena.moga)
			       	{
					DugmiciTriKomada.transform.localPosition = new Vector3 (0f, 0f, 0f);
					MogaHelpDugme.transform.localPosition = new Vector3 (8f, -7.8f, 0f);
					}else
					{
						DugmiciTriKomada.transform.localPosition = new Vector3 (-1.65f, 0f, 0f);  
						MogaHelpDugme.transform.localPosition = new Vector3 (8f, -7.8f, 0f);
					}
	
		} else if (LogovanNaFace) {
			if(!MogaPrvaScena.moga)
			       	{
			GoogleDugme.transform.localPosition = new Vector3 (-6.6f, -7.8f, 0f);  
				// GetInt returns 0 for a missing key, so the group stays at 2.3 unless
				// KupljenoFull is stored as exactly 1.
				if (PlayerPrefs.GetInt("KupljenoFull")==1){
						    DugmiciTriKomada.transform.localPosition = new Vector3 (0f, 0f, 0f);
						} else {
								DugmiciTriKomada.transform.localPosition = new Vector3 (2.3f, 0f, 0f);
						}
						MogaHelpDugme.transform.localPosition = new Vector3 (8f, -7.8f, 0f);}else
					{
						GoogleDugme.transform.localPosition = new Vector3 (-6.6f, -7.8f, 0f);  
						if (PlayerPrefs.GetInt("KupljenoFull")==1){
						    DugmiciTriKomada.transform.localPosition = new Vector3 (0f, 0f, 0f);
						} else {
								DugmiciTriKomada.transform.localPosition = new Vector3 (2.3f, 0f, 0f);
						}
						MogaHelpDugme.transform.localPosition = new Vector3 (8f, -7.8f, 0f);
					}

		} else if (LogovanNaGoogle) {
			
			FacebookDugme.transform.localPosition = new Vector3 (-6.6f, -7.8f, 0f);  
			DugmiciTriKomada.transform.localPosition = new Vector3 (2.3f, 0f, 0f);
			MogaHelpDugme.transform.localPosition = new Vector3 (8f, -7.8f, 0f);
		} else {
			GoogleDugme.transform.localPosition = new Vector3 (-2.5f, -7.8f, 0f);  
			FacebookDugme.transform.localPosition = new Vector3 (-9.6f, -7.8f, 0f);
			DugmiciTriKomada.transform.localPosition = new Vector3 (7.25f, 0f, 0f);
			
			MogaHelpDugme.transform.localPosition = new Vector3 (4f, -4.32f, 0f);
		}
		

	}


	/// <summary>
	/// Each of these four handlers sets one flag and that service's button visibility, then re-runs
	/// the layout.
	/// </summary>
	public void LogovaoSeNaGoogle () {
		GoogleDugme.SetActive (false);
		LogovanNaGoogle = true;
		SrediInterfejs();
	}
	public void LogovaoSeNaFacebook () {
		FacebookDugme.SetActive (false);
		LogovanNaFace = true;
		SrediInterfejs ();
	}
	public void IzlogovaoSeNaGoogle () {
		GoogleDugme.SetActive (true);
		LogovanNaGoogle = false;
		SrediInterfejs();
	}
	
	public void IzlogovaoSeNaFacebook () {
		FacebookDugme.SetActive (true);
		LogovanNaFace = false;
		SrediInterfejs ();
	}
	
	// Update is called once per frame
	void Update () {


		// Escape quits only when neither the settings screen nor any of the three dialogs is
		// active in the hierarchy.
		if (Input.GetKeyUp (KeyCode.Escape) &&  !SettingsEkran.activeInHierarchy && !EkranGledajVideoDaDobijesZivot.activeInHierarchy && !EkranNemaVideoOglasa.activeInHierarchy && !EkranNijeOnline.activeInHierarchy) {

						Application.Quit ();
		}



		if (Input.GetMouseButtonDown (0)) {

						// Must be set on press, because the release branch reuses this name to
						// reverse the animation and to confirm the tap.
						rez = RaycastFunct (Input.mousePosition);

						if (rez != string.Empty) {

					AnimateButton (GameObject.Find (rez), 1);
				//moga

				if(rez == "Play"){MogaPrviEkran.SendMessage ("Aktiviraj",100);}
				// On press, each button also sends Aktiviraj with its own code to MogaPrviEkran
				// (Play 100, Srce 1, Credits 2, Settings 3 and so on), and each dialog's OK and
				// close buttons send 1 and 100 to their Moga dialog; the real action waits for
				// release.
				if(rez == "Settings"){MogaPrviEkran.SendMessage ("Aktiviraj",3);}
				if(rez == "MoreGames"){MogaPrviEkran.SendMessage ("Aktiviraj",4);}
				if(rez == "Leaderboard"){MogaPrviEkran.SendMessage ("Aktiviraj",5);}
				if(rez == "Google+"){MogaPrviEkran.SendMessage ("Aktiviraj",6);}
				if(rez == "Facebook"){MogaPrviEkran.SendMessage ("Aktiviraj",7);}
				if(rez == "Srce"){MogaPrviEkran.SendMessage ("Aktiviraj",1);}
				if(rez == "Credits"){MogaPrviEkran.SendMessage ("Aktiviraj",2);}
				if(rez=="OKEkranGledajVideoDaDobijesZivot"){MogaEkranGledajVideoDaDobijesZivot.SendMessage("Aktiviraj",1);}
				if(rez=="UgasiDijalogEkranGledajVideoDaDobijesZivot"){MogaEkranGledajVideoDaDobijesZivot.SendMessage("Aktiviraj",100);}
				if(rez=="OKEkranNemaVideoOglasa"){MogaEkranNemaVideoOglasa.SendMessage("Aktiviraj",1);}
				if(rez=="UgasiDijalogEkranNemaVideoOglasa"){MogaEkranNemaVideoOglasa.SendMessage("Aktiviraj",100);}
				if(rez=="OKEkranNijeOnline"){MogaEkranNijeOnline.SendMessage("Aktiviraj",1);}
				if(rez=="UgasiDijalogEkranNijeOnline"){MogaEkranNijeOnline.SendMessage("Aktiviraj",100);}


				}
			
		}
		
		
		// Release reverses the press animation on the recorded object even when the pointer has
		// moved off it.
		if (Input.GetMouseButtonUp (0) && rez != string.Empty) {
				
			AnimateButton (GameObject.Find (rez),2);
			 
			// Actions below run only when this release raycast hits the same name as the press, so
			// dragging off a button cancels it.
			string AnimateRez=RaycastFunct(Input.mousePosition);

				if(rez==AnimateRez)
				{
				
				// Deactivating this object stops its Update until it is enabled again.
				if(AnimateRez=="Play"){DrugiEkran.SetActive(true); 
					gameObject.SetActive(false);
					}
				if(AnimateRez=="Settings"){SettingsEkran.SetActive(true); }
				if(AnimateRez=="MoreGames"){StartCoroutine(MoreApps());}
				if(AnimateRez=="Leaderboard"){
					// With a Google login the request goes to Komunikacija; otherwise the button's
					// scale is set back to 1 directly and LeaderBoardEkran replaces this screen.
					if(LogovanNaGoogle){StartCoroutine(Leaderboard());
					}else{GameObject.Find ("Leaderboard").transform.localScale = new Vector3 (1f, 1f, 1f);LeaderBoardEkran.SetActive(true);gameObject.SetActive(false);}}
				// The Google+ button is deactivated before the login message is sent.
				if(AnimateRez=="Google+"){GameObject.Find ("Google+").SetActive(false);StartCoroutine(GooglePlus());}
				if(AnimateRez=="Facebook"){StartCoroutine(Facebook());}
				// Sends ProveriOnline and opens the dialog in the same frame; nothing here waits
				// for a result.
				if(AnimateRez=="Srce")
				{	KomunikacijaGame.SendMessage("ProveriOnline");
					EkranGledajVideoDaDobijesZivot.SetActive(true);
				}
					if(AnimateRez=="Credits"){GameObject.Find ("Credits").transform.localScale = new Vector3 (1f, 1f, 1f);CreditsEkran.SetActive(true);gameObject.SetActive(false);}
				// Confirming this dialog, or tapping SlicicaSrculencaDugme, sends GetMore with 1,
				// closes the dialog and resets MogaPrvaScena.MogaAktivanEkran to 0.
				if(AnimateRez=="OKEkranGledajVideoDaDobijesZivot")
					{KomunikacijaGame.SendMessage("GetMore",1);
						EkranGledajVideoDaDobijesZivot.SetActive(false);
					MogaPrvaScena.MogaAktivanEkran=0;
						Debug.Log ("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
				}
				if(AnimateRez=="SlicicaSrculencaDugme")
					{KomunikacijaGame.SendMessage("GetMore",1);
						EkranGledajVideoDaDobijesZivot.SetActive(false);
					MogaPrvaScena.MogaAktivanEkran=0;
						Debug.Log ("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
				}
				if(AnimateRez=="UgasiDijalogEkranGledajVideoDaDobijesZivot")
					{EkranGledajVideoDaDobijesZivot.SetActive(false);
					MogaPrvaScena.MogaAktivanEkran=0;
						Debug.Log ("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
				}


				// Both buttons of each of the other two dialogs only close it and reset
				// MogaAktivanEkran to 0.
				if(AnimateRez=="OKEkranNemaVideoOglasa"){EkranNemaVideoOglasa.SetActive(false);
						MogaPrvaScena.MogaAktivanEkran=0;
							Debug.Log ("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
				}
				if(AnimateRez=="UgasiDijalogEkranNemaVideoOglasa"){EkranNemaVideoOglasa.SetActive(false);
					MogaPrvaScena.MogaAktivanEkran=0;
						Debug.Log ("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
				}
				if(AnimateRez=="OKEkranNijeOnline"){EkranNijeOnline.SetActive(false);
					MogaPrvaScena.MogaAktivanEkran=0;
						Debug.Log ("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
				}
				if(AnimateRez=="UgasiDijalogEkranNijeOnline"){EkranNijeOnline.SetActive(false);
					MogaPrvaScena.MogaAktivanEkran=0;
						Debug.Log ("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
				}
				if(AnimateRez=="MogaHelpDugme"){MogaHelpEkran.SetActive(true);
					gameObject.SetActive(false);
				}

		}

	}
	}

	/// <summary>
	/// Casts from the main camera through the screen point, up to 70 units, and returns the first
	/// hit transform's name, or string.Empty on a miss; callers compare only names, so objects
	/// sharing a name act alike.
	/// </summary>
	string RaycastFunct(Vector3 tach)
	{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (tach + Vector3.forward * 4.71f);
			
						if (Physics.Raycast (ray, out hit, 70f)) {
								
								return hit.transform.name;
						
						} else {
		
								return string.Empty;
								
						}
	}
	
	void AnimateButton(GameObject btn, int Onoff)
	{
		// Hits on Zatamni, Slider, Pozadina and KolajderzaIza get no animation or sound.
		if(btn.name!="Zatamni" && btn.name!="Slider" && btn.name!="Pozadina" && btn.name!="KolajderzaIza"){
						// Onoff 1 plays the press forward with sound 1; any other value plays it
						// backward from its end, without sound.
						if (Onoff == 1) {
								ZvukGame.SendMessage ("PustiZvuk", 1);
								btn.animation ["DugmeScaleUp"].speed = 1f;
								btn.animation.Play ("DugmeScaleUp");
						} else {

								btn.animation ["DugmeScaleUp"].speed = -1f;
								btn.animation ["DugmeScaleUp"].normalizedTime = 1f;
								// normalized 1 je kraj animacije dakle ide kraju ide sa 1 do 0 i vraca se odatle dakle vraca se
								btn.animation.Play ("DugmeScaleUp");

						}
				}
}


	/// <summary>
	/// Each of these coroutines sends its message synchronously when started and then yields one
	/// frame, so the message goes out in the tap's frame.
	/// </summary>
	IEnumerator MoreApps()
	{
		KomunikacijaGame.SendMessage("MoreApps");
		yield return null;
	}
	
	
	IEnumerator Facebook()
	{
		KomunikacijaGame.SendMessage("UlogujSeNaFace");
		yield return null;
	}
	
	IEnumerator GooglePlus()
	{
		KomunikacijaGame.SendMessage("UlogujSeNaGoogle");
		yield return null;
	}
	
	
	IEnumerator Leaderboard()
	{
		KomunikacijaGame.SendMessage("LeaderBoard");
		yield return null;
	}


	/// <summary>
	/// These public methods repeat the matching release actions from Update, without the raycast or
	/// button animation.
	/// </summary>
	public void MogaPlay(){
		Debug.Log ("MogaPlay");
		DrugiEkran.SetActive (true);
		gameObject.SetActive (false);
	}
	public void MogaSrce(){
		Debug.Log ("MogaSrce");
		KomunikacijaGame.SendMessage ("ProveriOnline");
		EkranGledajVideoDaDobijesZivot.SetActive (true);
	}
	public void MogaCredits(){
		Debug.Log ("MogaCredits");
		GameObject.Find ("Credits").transform.localScale = new Vector3 (1f, 1f, 1f);
		CreditsEkran.SetActive (true);
		gameObject.SetActive (false);
	}
	public void MogaSettings(){
		Debug.Log ("MogaSettings");
		SettingsEkran.SetActive (true);

	}
	public void MogaMoreGames(){
		Debug.Log ("MogaMoreGames");
		StartCoroutine(MoreApps());
	}
	public void MogaLeaderboard(){
		Debug.Log ("MogaLeaderboard");
		if(LogovanNaGoogle){StartCoroutine(Leaderboard());}else{GameObject.Find ("Leaderboard").transform.localScale = new Vector3 (1f, 1f, 1f);LeaderBoardEkran.SetActive(true);gameObject.SetActive(false);}

	}
	public void MogaGooglePlay(){
		Debug.Log ("MogaGooglePlay");
		GameObject.Find ("Google+").SetActive (false);
		StartCoroutine(GooglePlus());
	}
	public void MogaFacebook(){
		Debug.Log ("MogaFacebook");
		StartCoroutine(Facebook());
	}
	public void MogaHelp(){
		Debug.Log ("MogaHelp");
		MogaHelpEkran.SetActive (true);
		gameObject.SetActive (false);
	}
}
