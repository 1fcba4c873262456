/*
 * Controls the settings screen: music, sounds, vibration, a two-position notification slider,
 * login labels and a language flag. OnEnable marks the screen as active in one of two shared
 * counters (chosen by prvaScena), refreshes the login labels and picks the flag texture. Start
 * loads the saved choices from PlayerPrefs, then PromeniSettings makes the on/off buttons and
 * sound volumes match them. Update handles Escape, taps matched by object name between press and
 * release, and dragging or tapping the slider. The Moga methods perform the same actions as the
 * matching taps.
 */
using UnityEngine;
using System.Collections;

public class Settings : MonoBehaviour {
	public GameObject FacebookDugme;
	
	public TextMesh googleTekst, facebookTekst;
	
	public GameObject KomunikacijaGame, JezikEkran;
	
	public GameObject Crveno,Zeleno,Slider;
	string rez;
	bool SliderKrenuo;
	/// <summary>
	/// Slider local x and pointer world x captured at press time. Dragging offsets the slider from
	/// PocetnaSlider by how far the pointer has moved since then.
	/// </summary>
	float PocetnaMisX,PocetnaSlider;
	/// <summary>
	/// pushteno and kliknuto each animate the slider toward an end stop on later frames. pushteno
	/// snaps to the nearer side after a drag; kliknuto moves to the side chosen by a quick tap.
	/// </summary>
	bool pushteno=false;
	
	/// <summary>
	/// These default to on when no saved value exists; Start overwrites them from PlayerPrefs.
	/// </summary>
	bool Music=true, Sounds=true, Vibration=true;
	
	bool Notification;
	
	public AudioSource Muzika;
	
	public AudioSource[] Zvuci;
	
	public GameObject MusicOnDugme,MusicOffDugme,SoundOnDugme,SoundOffDugme,VibrationOnDugme,VibrationOffDugme;
	
	bool GoogleLoged=false;
	
	public GameObject ZvuciHolder;
	
	public bool prvaScena;
	
	int pom=1;
	
	/// <summary>
	/// The flag texture number is the index here plus one: "engleski" maps to flags/1 and "ruski"
	/// to flags/3. Reordering this array changes which flag each saved language shows.
	/// </summary>
	string[] Jezici=new string[]{"engleski","francuski","ruski","nemacki","spanski","portugalski","arapski","tajlandski","grcki","turski","italijanski","indonezanski",
		"srpski","hrvatski","vietnamski","malezijski","kineski"};
	
	float vremezaklik=0;
	bool kliknuto=false;
	
	public GameObject JeziciDugme, GoogleDugme,RestoreDugme,SliderParent,TekstFullLifeNotif;
	
	void OnEnable(){
		
		if(prvaScena){
			// 7 is the value this screen writes to the first scene's counter, and 1 the value for
			// the other scene. Closing the screen writes 0 back.
			MogaPrvaScena.MogaAktivanEkran=7;
			Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
		}else{
			MogaGlavnaScena.MogaAktivanEkran=1;
			Debug.Log("MogaAktivanEkran = "+MogaGlavnaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
		}		
		RestoreDugme.SetActive(false);
		SliderParent.SetActive(true);
		TekstFullLifeNotif.SetActive(true);
		// Each enable puts these buttons back in their default layout, so positions changed by
		// Kupljeno hold only until the next enable.
		FacebookDugme.transform.localPosition=new Vector3(-4.5f,-5.9f,0);		
			
		if(PlayerPrefs.HasKey("GoogleLogovan")){
			LogovaoSeNaGoogle();
			GoogleLoged=true;
		}else{
			IzlogovaoSeNaGoogle();
		}
		
		if(PlayerPrefs.HasKey("FacebookLoged")){
			LogovaoSeNaFacebook();
		}else{
			IzlogovaoSeNaFacebook();
		}
		
		// The language detected from the system is used only while the user has not chosen one
		// (SetovanJezik). If no entry matches, pom keeps its previous value, which starts at 1.
		if(PlayerPrefs.HasKey("JezikIzSistemaJe") && !PlayerPrefs.HasKey("SetovanJezik")){							
			
			for(int i=0;i<Jezici.Length;i++){
				if(Jezici[i]==PlayerPrefs.GetString("JezikIzSistemaJe")){
					pom=i+1;
				}
			}			
			if(Application.loadedLevelName=="PrvaScena"){
				JeziciDugme.renderer.material.mainTexture=Resources.Load("flags/"+pom) as Texture;	
			}
	
		}else if(PlayerPrefs.HasKey("SetovanJezik")){			
			
			for(int i=0;i<Jezici.Length;i++){
				if(Jezici[i]==PlayerPrefs.GetString("SetovanJezik")){
					pom=i+1;
				}
			}
			if(Application.loadedLevelName=="PrvaScena"){
				JeziciDugme.renderer.material.mainTexture=Resources.Load("flags/"+pom) as Texture;
			}
		}
	}
	
	
	// Use this for initialization
	void Start () {		
		
		
		// Replaces any inspector value with the object named "Komunikacija", which receives the
		// Facebook, Google and notification messages.
		KomunikacijaGame=GameObject.Find("Komunikacija");	
		
		if(PlayerPrefs.HasKey("FacebookLoged")){
			LogovaoSeNaFacebook();
		}else{			
			IzlogovaoSeNaFacebook();
		}
		
		if(PlayerPrefs.HasKey("GoogleLogovan")){
			LogovaoSeNaGoogle();
			GoogleLoged=true;
		}else{
			IzlogovaoSeNaGoogle();
		}
				
		//settings
		if(PlayerPrefs.HasKey("notification")){					
			if(PlayerPrefs.GetString("notification")=="on"){
				Notification=true;
			}else{
				Notification=false;
			}			
		}else{
			// A missing key means notifications are on.
			Notification=true;
		}		
		
		//da se pointer postavi gde treba
		if(!Notification){
			Slider.transform.localPosition=new Vector3(0.84f,Slider.transform.localPosition.y,Slider.transform.localPosition.z);			
			Zeleno.SetActive(false);			
			Crveno.SetActive(true);
		}
		
		if(PlayerPrefs.HasKey("Music")){						
			// Saved as an int: 1 means on and any other value means off. The same rule holds for
			// Sounds and Vibration.
			if(PlayerPrefs.GetInt("Music")==1){
				Music=true;				
			}else{
				Music=false;
			}			
		}
				
		if(PlayerPrefs.HasKey("Sounds")){						
			if(PlayerPrefs.GetInt("Sounds")==1){
				Sounds=true;				
			}else{
				Sounds=false;
			}			
		}
		
		if(PlayerPrefs.HasKey("Vibration")){						
			if(PlayerPrefs.GetInt("Vibration")==1){
				Vibration=true;				
			}else{
				Vibration=false;
			}			
		}
		
		
		
		PromeniSettings();
	}
	
	/// <summary>
	/// Only switches the button pairs and the volumes of the Zvuci sources. Music volume is changed
	/// directly by the Music tap handlers, not here.
	/// </summary>
	public void PromeniSettings(){		
		
		//music
		if(Music){
			MusicOnDugme.SetActive(true);
			MusicOffDugme.SetActive(false);
		}else{
			MusicOffDugme.SetActive(true);
			MusicOnDugme.SetActive(false);
		}
		//sounds
		if(Sounds){
			SoundOnDugme.SetActive(true);
			SoundOffDugme.SetActive(false);
			for(int i=0;i<Zvuci.Length;i++){
				Zvuci[i].volume=1;
			}
		}else{
			SoundOffDugme.SetActive(true);
			SoundOnDugme.SetActive(false);
			for(int i=0;i<Zvuci.Length;i++){
				Zvuci[i].volume=0;
			}
		}		
		
		//vibration
		if(Vibration){
			VibrationOnDugme.SetActive(true);
			VibrationOffDugme.SetActive(false);
		}else{
			VibrationOffDugme.SetActive(true);
			VibrationOnDugme.SetActive(false);
		}
		
	}
	
	// Update is called once per frame
	void Update () {		
		
		// Escape saves the notification choice as "on"/"off", tells KomunikacijaGame, resets the
		// active-screen counter to 0 and hides the screen, just like the Back button.
		if(Input.GetKeyUp(KeyCode.Escape)){
			//na mene sam i back, i ok podesen
			//setujem notifikacije
			if(Notification){
				PlayerPrefs.SetString("notification","on");
			}else{
				PlayerPrefs.SetString("notification","off");
			}	
			// A coroutine runs up to its first yield inside StartCoroutine, so the message is sent
			// before the SetActive(false) below stops it.
			StartCoroutine(Notifikacije());
			
			//menjam da mogu da diram opet glavni kad se ovo ugasi
			if(prvaScena){
				MogaPrvaScena.MogaAktivanEkran=0;
				Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
			}else{
				MogaGlavnaScena.MogaAktivanEkran=0;
				Debug.Log("MogaAktivanEkran = "+MogaGlavnaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
			}			
			gameObject.SetActive(false);
		}
		//pritiskanje na ekran
		if(Input.GetMouseButtonDown(0)){
			
			rez=RaycastFunct(Input.mousePosition);
			if(rez!=string.Empty && rez!="Slider"){
				AnimateButton(GameObject.Find(rez),1);
			}
			
			// Grabbing the slider records the starting positions and the press time. The release
			// code uses these to tell a quick tap from a drag.
			if(rez=="Slider"){				
				PocetnaSlider=Slider.transform.localPosition.x;
				PocetnaMisX=Camera.main.ScreenToWorldPoint(Input.mousePosition).x;				
				SliderKrenuo=true;
				
				vremezaklik=Time.realtimeSinceStartup;
			}
		}else if(Input.GetMouseButton(0)){			
			if(SliderKrenuo){				
				// This is the start position plus the pointer's world x movement. For example,
				// starting at -0.84 and moving the pointer +1.0 gives 0.16. The result is clamped
				// to ±0.84 and moved at most 0.2 per frame.
				float pozX=PocetnaSlider-(PocetnaMisX-Camera.main.ScreenToWorldPoint(Input.mousePosition).x);
				Slider.transform.localPosition=Vector3.MoveTowards(Slider.transform.localPosition,
					new Vector3(Mathf.Clamp(pozX, -0.84f, 0.84f), Slider.transform.localPosition.y,Slider.transform.localPosition.z),0.2f);				
			}			
		}else if(Input.GetMouseButtonUp(0)){
		
			//kliknuo prsti na dugme
			if(rez!=string.Empty && rez!="Slider"){
				AnimateButton(GameObject.Find(rez),2);				
				string rez2=RaycastFunct(Input.mousePosition);							
				
				if(rez==rez2){					
					//back dugme uradi
					if(rez2=="BackDugme"){
						//setujem notifikacije
						if(Notification){
							PlayerPrefs.SetString("notification","on");
						}else{
							PlayerPrefs.SetString("notification","off");
						}
						StartCoroutine(Notifikacije());
					
						if(prvaScena){
							MogaPrvaScena.MogaAktivanEkran=0;
							Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
						}else{
							MogaGlavnaScena.MogaAktivanEkran=0;
							Debug.Log("MogaAktivanEkran = "+MogaGlavnaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
						}			
						gameObject.SetActive(false);
					}
					
					//facebook touch
					if(rez2=="FacebookSet" ){						
						StartCoroutine(Facebook());			
					}
					
					//gogle touch
					if(rez2=="Google+Set"){
						StartCoroutine(GooglePlus());
					}
					
					//jezici
					if(rez2=="Language"){
						JezikEkran.SetActive(true);
					}						
					
					//music
					if(rez2=="Music"){
						// In the first scene, music volume is set directly on Muzika. Elsewhere
						// ZvuciHolder is asked to switch the background track. In both cases the
						// new value is saved right away.
						if(Music){
							if(prvaScena){
								Muzika.volume=0;
							}else{
								ZvuciHolder.SendMessage("IskljuciPozadinsku");
							}
							Music=false;							
							PlayerPrefs.SetInt("Music",0);
							PlayerPrefs.Save();
						}else{
							if(prvaScena){
								Muzika.volume=1;
							}else{
								ZvuciHolder.SendMessage("UkljuciPozadinsku");
							}								
							Music=true;
							PlayerPrefs.SetInt("Music",1);
							PlayerPrefs.Save();
						}		
						PromeniSettings();
					}
					//sounds
					if(rez2=="Sounds"){
						if(Sounds){
							Sounds=false;
							// ZvuciPrviMeni.Zvuci is static, so the change is visible to every
							// reader of that field, not only this screen.
							ZvuciPrviMeni.Zvuci=false;
							PlayerPrefs.SetInt("Sounds",0);
							PlayerPrefs.Save();
						}else{
							Sounds=true;
							ZvuciPrviMeni.Zvuci=true;
							PlayerPrefs.SetInt("Sounds",1);
							PlayerPrefs.Save();
						}		
						PromeniSettings();
					}
					//vibration
					if(rez2=="Vibration"){
					
						if(Vibration){
							PomerajBrusa.vibracija=false;
							Vibration=false;
							PlayerPrefs.SetInt("Vibration",0);
							PlayerPrefs.Save();
						}else{
							PomerajBrusa.vibracija=true;
							Vibration=true;
							PlayerPrefs.SetInt("Vibration",1);
							PlayerPrefs.Save();
						}	
						PromeniSettings();
					}
				}
			}
			
			//provera clicka
			
			if(Time.realtimeSinceStartup-vremezaklik<0.2f && SliderKrenuo){
				if(Notification){
					Zeleno.SetActive(false);			
					Crveno.SetActive(true);					
					Notification=false;
				}else{
					Zeleno.SetActive(true);			
					Crveno.SetActive(false);
					Notification=true;					
				}	
				SliderKrenuo=false;
				kliknuto=true;
				pushteno=false;
			}else{
				//ispustio prsti sliajder po sredini
				pushteno=true;
				kliknuto=false;
				SliderKrenuo=false;
				// Whichever side of 0 the slider was let go on decides the result: left (negative)
				// means on and green, right means off and red.
				if(Slider.transform.localPosition.x<0){
					//slider okinut levo, znaci da bude notifikacija
					Zeleno.SetActive(true);			
					Crveno.SetActive(false);
					Notification=true;
				}else{
					//desno
					Zeleno.SetActive(false);			
					Crveno.SetActive(true);
					Notification=false;
				}				
			}			
		}
		//klik i da se vrati nazad
		if(kliknuto){
			if(Notification){
				Slider.transform.localPosition=Vector3.MoveTowards(Slider.transform.localPosition,new Vector3(-0.84f,
					Slider.transform.localPosition.y,Slider.transform.localPosition.z),0.2f);
			}else{
				Slider.transform.localPosition=Vector3.MoveTowards(Slider.transform.localPosition,new Vector3(0.84f,
					Slider.transform.localPosition.y,Slider.transform.localPosition.z),0.2f);
			}
			// MoveTowards lands exactly on its target, so this exact comparison becomes true once
			// the 0.84 end stop is reached, ending the animation.
			if(Mathf.Abs(Slider.transform.localPosition.x)==0.84f){
				kliknuto=false;
			}
		}
		if(pushteno){
			if(Slider.transform.localPosition.x<0){				
				Slider.transform.localPosition=Vector3.MoveTowards(Slider.transform.localPosition,new Vector3(-0.84f,
					Slider.transform.localPosition.y,Slider.transform.localPosition.z),0.2f);
			}else{				
				Slider.transform.localPosition=Vector3.MoveTowards(Slider.transform.localPosition,new Vector3(0.84f,
					Slider.transform.localPosition.y,Slider.transform.localPosition.z),0.2f);
			}
			if(Mathf.Abs(Slider.transform.localPosition.x)==0.84f){
				pushteno=false;
			}
		}		
	}
	
	private void AnimateButton(GameObject btn, int Onoff){		
	}
	
	/// <summary>
	/// Returns the name of the first collider hit within 30 units along the camera ray through the
	/// pointer, or string.Empty. Tap handling compares these names with fixed object names.
	/// </summary>
	private string RaycastFunct(Vector3 tach){
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay (tach + Vector3.forward*4.71f);
		if (Physics.Raycast (ray, out hit, 30)) {				
			return hit.transform.name;
		}else{
			return string.Empty;
		}
	}
	
	
	//f-je za login i logout
	public void LogovaoSeNaGoogle(){
		// The label text itself is read from PlayerPrefs, so these show whatever strings are
		// stored under those keys, or an empty string if none are.
		googleTekst.text=PlayerPrefs.GetString("GoogleTekstSignOut");
	}
	
	public void LogovaoSeNaFacebook(){
		facebookTekst.text=PlayerPrefs.GetString("FacebookTekstSignOut");
	}
	
	public void IzlogovaoSeNaGoogle(){
		googleTekst.text=PlayerPrefs.GetString("GoogleTekstSignIn");
	}
	public void IzlogovaoSeNaFacebook(){
		facebookTekst.text=PlayerPrefs.GetString("FacebookTekstSignIn");
	}
	
	
	
	
	/// <summary>
	/// Each of these three coroutines sends its message immediately and then ends after one yield.
	/// </summary>
	IEnumerator Facebook(){
		KomunikacijaGame.SendMessage("UlogujSeNaFace");   
		yield return null;
	}
	
	IEnumerator Notifikacije(){
		KomunikacijaGame.SendMessage("UkljuciNotifikacije");   
		yield return null;
	}
	
	IEnumerator GooglePlus(){
		KomunikacijaGame.SendMessage("UlogujSeNaGoogle");   
		yield return null;
	}
	
	public void Kupljeno(){
		Debug.Log("f-ja Kupljeno settings");
		
		//settings
		if(GameObject.Find("RestoreDugme")!=null){
			GameObject.Find("RestoreDugme").SetActive(false);
		}
		
		FacebookDugme.transform.localPosition=new Vector3(0.21f,-3.52f,0);		
		SoundOnDugme.transform.parent.localPosition=new Vector3(SoundOnDugme.transform.parent.localPosition.x,1.23f,0);
		MusicOnDugme.transform.parent.localPosition=new Vector3(MusicOnDugme.transform.parent.localPosition.x,1.23f,0);
		VibrationOnDugme.transform.parent.localPosition=new Vector3(VibrationOnDugme.transform.parent.localPosition.x,1.23f,0);
		
		// In the "Glavna2" scene the language button itself is moved. In other scenes its parent
		// is moved.
		if(Application.loadedLevelName=="Glavna2"){
			JeziciDugme.transform.localPosition=new Vector3(JeziciDugme.transform.localPosition.x,1.23f,0);			
		}else{
			JeziciDugme.transform.parent.localPosition=new Vector3(JeziciDugme.transform.parent.localPosition.x,1.23f,0);			
		}		
	}
	
	private void MogaMusic(){
		if(Music){
			if(prvaScena){
				Muzika.volume=0;
			}else{
				ZvuciHolder.SendMessage("IskljuciPozadinsku");
			}
			Music=false;							
			PlayerPrefs.SetInt("Music",0);
			PlayerPrefs.Save();
		}else{
			if(prvaScena){
				Muzika.volume=1;
			}else{
				ZvuciHolder.SendMessage("UkljuciPozadinsku");
			}								
			Music=true;
			PlayerPrefs.SetInt("Music",1);
			PlayerPrefs.Save();
		}		
		PromeniSettings();
	}
	
	private void MogaSounds(){
		if(Sounds){
			Sounds=false;
			ZvuciPrviMeni.Zvuci=false;
			PlayerPrefs.SetInt("Sounds",0);
			PlayerPrefs.Save();
		}else{
			Sounds=true;
			ZvuciPrviMeni.Zvuci=true;
			PlayerPrefs.SetInt("Sounds",1);
			PlayerPrefs.Save();
		}		
		PromeniSettings();
	}
	
	private void MogaVibration(){
		if(Vibration){
			PomerajBrusa.vibracija=false;
			Vibration=false;
			PlayerPrefs.SetInt("Vibration",0);
			PlayerPrefs.Save();
		}else{
			PomerajBrusa.vibracija=true;
			Vibration=true;
			PlayerPrefs.SetInt("Vibration",1);
			PlayerPrefs.Save();
		}	
		PromeniSettings();
	}
	
	private void MogaJezici(){
		JezikEkran.SetActive(true);
	}
	
	//slider, slider krivo izaberen, i kad todernes i slider ostane po sredini
	private void MogaSlider(){
		if(Notification){
			Zeleno.SetActive(false);			
			Crveno.SetActive(true);					
			Notification=false;
		}else{
			Zeleno.SetActive(true);			
			Crveno.SetActive(false);
			Notification=true;					
		}	
		SliderKrenuo=false;
		kliknuto=true;
		pushteno=false;
	}
	
	private void MogaFace(){
		StartCoroutine(Facebook());	
	}
	
	private void MogaGooglePlus(){
		StartCoroutine(GooglePlus());
	}
	
	/// <summary>
	/// Performs the same close sequence as Escape and the Back tap.
	/// </summary>
	private void MogaBack(){
		//setujem notifikacije
		if(Notification){
			PlayerPrefs.SetString("notification","on");
		}else{
			PlayerPrefs.SetString("notification","off");
		}
		StartCoroutine(Notifikacije());
	
		if(prvaScena){
			MogaPrvaScena.MogaAktivanEkran=0;
			Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
		}else{
			MogaGlavnaScena.MogaAktivanEkran=0;
			Debug.Log("MogaAktivanEkran = "+MogaGlavnaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
		}			
		gameObject.SetActive(false);
	}
}
