/*
 * Drives the pre-level screen: it shows the chosen level, the lives count and three booster counts
 * read from PlayerPrefs, opens a daily booster reward screen, and routes taps to booster,
 * life-video, play and back actions. A tap is raycast at press and again at release, and acts only
 * when both hit the same named object; the Moga* methods repeat the same actions without a
 * raycast. Open dialogs are tracked through their activeInHierarchy flags, and
 * MogaPrvaScena.MogaAktivanEkran is set back to 3 whenever control returns to this screen.
 * Pressing play writes the cached booster counts back to PlayerPrefs before the preloader scene
 * loads.
 */
using UnityEngine;
using System.Collections;

public class Ekran4 : MonoBehaviour {
	
	public GameObject PlayDugme;
	public GameObject Vrata;
	public GameObject KomunikacijaGame;
	public GameObject ZvukGame;
	
	/// <summary>
	/// Cached booster counts shown by TextBooster1-3; Play writes these fields back to PlayerPrefs,
	/// so they must be reloaded (Start or RefreshujBoostere) after anything else changes the stored
	/// counts.
	/// </summary>
	private int BrojBustera1;
	private int BrojBustera2;
	private int BrojBustera3;
	
	public TextMesh TextBooster1;
	public TextMesh TextBooster2;
	public TextMesh TextBooster3;
	
	public GameObject TreciEkran;
	public GameObject NoMoreEkran;
	public GameObject NagradniEkranZaBoostere;
	/// <summary>
	/// Position held while the screen is shifted to (200,200,200) for the reward screen;
	/// IzNagradnogEkrana puts it back.
	/// </summary>
	private Vector3 pozicija;
	/// <summary>
	/// Name of the object hit at mouse press, or string.Empty when the ray hit nothing; release
	/// logic compares it with a second raycast.
	/// </summary>
	private string rez;
	
	private int BrojZivota;
	public TextMesh ZivotiSrce;
	public TextMesh NivoTekst;
	private string NivoTekstOsnova;
	private System.DateTime DatumPromenljiva;
	
	public GameObject EkranPredReklame;
	public GameObject EkranGledajVideoDaDobijesZivot;
	public GameObject EkranNemaVideoOglasa;
	public GameObject EkranNijeOnline;
	public GameObject SlicicaBoosterHealth;
	public GameObject SlicicaBoosterStit;
	public GameObject SlicicaBoosterMacevi;
	
	/// <summary>
	/// Marks this screen active (3), refreshes the level label, decides whether the daily booster
	/// reward screen opens, then starts the Play button pulse.
	/// </summary>
	void OnEnable(){
		MogaPrvaScena.MogaAktivanEkran =3;
		Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
        DatumPromenljiva= System.DateTime.Now;
		// The level label is built from its own base text on every opening, so it shows the level
		// just chosen.
		if(NivoTekstOsnova == null) NivoTekstOsnova = NivoTekst.text;
		NivoTekst.text = NivoTekstOsnova+" "+PlayerPrefs.GetInt("nivo");

		// No reward key means a first launch: each booster is seeded with 4, the labels are filled
		// and today's date is stored, so the reward screen does not open on that same day.
		if(!PlayerPrefs.HasKey("nagradnibooster")){
			PlayerPrefs.SetInt("nagradnibooster",1);//poziva se na prvom pokretanju igre
			PlayerPrefs.SetInt("booster1",4);
			PlayerPrefs.SetInt("booster2",4);
			PlayerPrefs.SetInt("booster3",4);
			BrojZivota = PlayerPrefs.GetInt("BrojZivota");
			ZivotiSrce.text=""+BrojZivota;
			BrojBustera1 = PlayerPrefs.GetInt("booster1");
			BrojBustera2 = PlayerPrefs.GetInt("booster2");
			BrojBustera3 = PlayerPrefs.GetInt("booster3");
			TextBooster1.text=BrojBustera1+"";
			TextBooster2.text=BrojBustera2+"";
			TextBooster3.text=BrojBustera3+"";
			ZapamtiVreme();
		}
		else if(PlayerPrefs.GetInt("godinabooster")<DatumPromenljiva.Year){
			ZapamtiVreme();
			NagradniEkranZaBoostere.SetActive(true);
			// The screen stays active but is moved to (200,200,200) while the reward screen is up;
			// the old position is kept for IzNagradnogEkrana.
			pozicija = gameObject.transform.position;
			gameObject.transform.position = new Vector3(200,200,200);
		}else if(PlayerPrefs.GetInt("mesecbooster")<DatumPromenljiva.Month){
			ZapamtiVreme();
			NagradniEkranZaBoostere.SetActive(true);
			pozicija = gameObject.transform.position;
			gameObject.transform.position = new Vector3(200,200,200);
		}else if(PlayerPrefs.GetInt("danbooster")<DatumPromenljiva.Day){
			ZapamtiVreme();
			NagradniEkranZaBoostere.SetActive(true);
			pozicija = gameObject.transform.position;
			gameObject.transform.position = new Vector3(200,200,200);
		}
		
		
		// Pulse sits on layer 1 and scale-up on layer 3, so a scale-up started by AnimateButton on
		// this button takes blend priority over the pulse.
		PlayDugme.animation["playpulse"].layer = 1;
		PlayDugme.animation["DugmeScaleUp"].layer = 3;
		PlayDugme.animation.Play("playpulse");
	}
	
	void ZapamtiVreme(){
        PlayerPrefs.SetInt("danbooster",DatumPromenljiva.Day);
        PlayerPrefs.SetInt("mesecbooster",DatumPromenljiva.Month);
        PlayerPrefs.SetInt("godinabooster",DatumPromenljiva.Year);
	}
	
	/// <summary>
	/// Called when leaving the reward screen: marks this screen active again and moves it from
	/// (200,200,200) back to the saved position.
	/// </summary>
	public void IzNagradnogEkrana(){
		MogaPrvaScena.MogaAktivanEkran =3;
		Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
		gameObject.transform.position = pozicija;
	}
	
	/// <summary>
	/// Runs once, after the first OnEnable, and reloads lives and booster counts from PlayerPrefs;
	/// when Ekran2.sveotkljucano is set, each stored count is first set to 3, replacing the 4
	/// seeded on first launch.
	/// </summary>
	void Start () {
		if(Ekran2.sveotkljucano){
			PlayerPrefs.SetInt("booster1",3);
			PlayerPrefs.SetInt("booster2",3);
			PlayerPrefs.SetInt("booster3",3);
		}
		
		BrojZivota = PlayerPrefs.GetInt("BrojZivota");
		ZivotiSrce.text=""+BrojZivota;
		
		BrojBustera1 = PlayerPrefs.GetInt("booster1");
		BrojBustera2 = PlayerPrefs.GetInt("booster2");
		BrojBustera3 = PlayerPrefs.GetInt("booster3");
		TextBooster1.text=BrojBustera1+"";
		TextBooster2.text=BrojBustera2+"";
		TextBooster3.text=BrojBustera3+"";
	}
	
	void RefreshujBoostere(){
		BrojBustera1 = PlayerPrefs.GetInt("booster1");
		BrojBustera2 = PlayerPrefs.GetInt("booster2");
		BrojBustera3 = PlayerPrefs.GetInt("booster3");
		TextBooster1.text=BrojBustera1+"";
		TextBooster2.text=BrojBustera2+"";
		TextBooster3.text=BrojBustera3+"";
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Escape leaves to TreciEkran only when none of the six dialogs is active, so Escape
		// inside a dialog never closes the whole screen.
		if (Input.GetKeyUp(KeyCode.Escape) && !NoMoreEkran.activeInHierarchy &&!NagradniEkranZaBoostere.activeInHierarchy && !EkranPredReklame.activeInHierarchy && !EkranGledajVideoDaDobijesZivot.activeInHierarchy && !EkranNemaVideoOglasa.activeInHierarchy && !EkranNijeOnline.activeInHierarchy )
		{
			TreciEkran.SetActive(true);
			gameObject.SetActive(false);
		} 
		
		// This branch needs EkranPredReklame active and the one above needs it inactive, so at
		// most one of them runs for a single Escape.
		if (Input.GetKeyUp(KeyCode.Escape) && EkranPredReklame.activeInHierarchy )
		{
			EkranPredReklame.SetActive(false);
			
			MogaPrvaScena.MogaAktivanEkran =3;
			Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
		} 
		
		if (Input.GetMouseButtonDown(0))
		{
		rez = RaycastFunct(Input.mousePosition);
		if(rez != string.Empty){
			AnimateButton(GameObject.Find(rez),1);
		}
	}else if(Input.GetMouseButtonUp(0) && rez != string.Empty){	
		AnimateButton(GameObject.Find(rez),2);
		 	string rez1 = RaycastFunct(Input.mousePosition);
		// The action runs only when release lands on the same named object as the press, so
		// dragging off a button cancels it.
		if(rez == rez1){
			
		if(rez1 == "BackDugme")
		{
			TreciEkran.SetActive(true);
			gameObject.SetActive(false);
		}

		if(rez1 == "Booster1")
		{
			KomunikacijaGame.SendMessage("ProveriOnline");
			PodigniDijalogZaBooster(1);
		}
		
		if(rez1 == "Booster2")
		{
			KomunikacijaGame.SendMessage("ProveriOnline");
			PodigniDijalogZaBooster(2);
		}
		
		if(rez1 == "Booster3")
		{
			KomunikacijaGame.SendMessage("ProveriOnline");
			PodigniDijalogZaBooster(3);
		}
		
		if(rez1 == "PlayFinal")
		{
			KomunikacijaGame.SendMessage("FlurryEventSaParametrom","Final Play");
			// Booster fields are written back and PlayerPrefs.Save is called before any scene
			// change can start.
			PlayerPrefs.SetInt("booster1",BrojBustera1);
			PlayerPrefs.SetInt("booster2",BrojBustera2);
			PlayerPrefs.SetInt("booster3",BrojBustera3);
			PlayerPrefs.Save();
			Resources.UnloadUnusedAssets();
			BrojZivota = PlayerPrefs.GetInt("BrojZivota");
			KomunikacijaGame.SendMessage("ObustaviReklame");
			
			// Lives are reread from PlayerPrefs rather than taken from the cached field; zero or
			// fewer shows NoMoreEkran instead of loading.
			if(BrojZivota>0){
				StartCoroutine(UcitajPreloader());
			}else{
				KomunikacijaGame.SendMessage("ProveriOnline");
				NoMoreEkran.SetActive(true);
			}
		}
		
		if(rez1 == "UgasiDijalogDugme")
		{
			EkranPredReklame.SetActive(false);
			MogaPrvaScena.MogaAktivanEkran =3;
			Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
		}
		
		if(rez1 == "Srce")
		{
			KomunikacijaGame.SendMessage("ProveriOnline");
			EkranGledajVideoDaDobijesZivot.SetActive(true);
		}
		
		// The booster to buy is taken from which of the three pictures is active, checked in the
		// order Health, Stit, Macevi; when the dialog was opened by PodigniDijalogZaBooster with
		// 1, 2 or 3, exactly one of them is on.
		if(rez1 == "OKEkranPredReklameDugme")
		{
			MogaPrvaScena.MogaAktivanEkran =3;
			Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
			if(SlicicaBoosterHealth.activeInHierarchy){
				KomunikacijaGame.SendMessage("KupiBooster1",1);
			}else if(SlicicaBoosterStit.activeInHierarchy){
				KomunikacijaGame.SendMessage("KupiBooster2",1);
			}else if(SlicicaBoosterMacevi.activeInHierarchy){
				KomunikacijaGame.SendMessage("KupiBooster3",1);
			}
			EkranPredReklame.SetActive(false);
		}
		
		if(rez1 == "BoosterZaVideoSlicica1")
		{
			KomunikacijaGame.SendMessage("KupiBooster1",1);
			MogaPrvaScena.MogaAktivanEkran =3;
			Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
			EkranPredReklame.SetActive(false);
		}
		
		if(rez1 == "BoosterZaVideoSlicica2")
		{
			KomunikacijaGame.SendMessage("KupiBooster2",1);
			MogaPrvaScena.MogaAktivanEkran =3;
			Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
			EkranPredReklame.SetActive(false);
		}
		
		if(rez1 == "BoosterZaVideoSlicica3")
		{
			KomunikacijaGame.SendMessage("KupiBooster3",1);
			MogaPrvaScena.MogaAktivanEkran =3;
			Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
			EkranPredReklame.SetActive(false);
		}
		
		if(rez1 == "OKEkranGledajVideoDaDobijesZivot")
		{
			// Both this OK button and the heart picture below send GetMore(1) and close the video
			// dialog.
			KomunikacijaGame.SendMessage("GetMore",1);
			MogaPrvaScena.MogaAktivanEkran =3;
			Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
			EkranGledajVideoDaDobijesZivot.SetActive(false);
		}
		
		if(rez1 == "SlicicaSrculencaDugme")
		{
			KomunikacijaGame.SendMessage("GetMore",1);
			MogaPrvaScena.MogaAktivanEkran =3;
			Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
			EkranGledajVideoDaDobijesZivot.SetActive(false);
		}
		
		if(rez1 == "UgasiDijalogEkranGledajVideoDaDobijesZivot")
		{
			MogaPrvaScena.MogaAktivanEkran =3;
			Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
			EkranGledajVideoDaDobijesZivot.SetActive(false);
		}
		
		if(rez1 == "OKEkranNemaVideoOglasa")
		{
			MogaPrvaScena.MogaAktivanEkran =3;
			Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
			EkranNemaVideoOglasa.SetActive(false);
		}
		
		if(rez1 == "UgasiDijalogEkranNemaVideoOglasa")
		{
			MogaPrvaScena.MogaAktivanEkran = 3;
			Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
			EkranNemaVideoOglasa.SetActive(false);
		}
		
		if(rez1 == "OKEkranNijeOnline")
		{
			MogaPrvaScena.MogaAktivanEkran =3;
			Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
			EkranNijeOnline.SetActive(false);
		}
		
		if(rez1 == "UgasiDijalogEkranNijeOnline")
		{
			MogaPrvaScena.MogaAktivanEkran = 3;
			Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
			EkranNijeOnline.SetActive(false);
		}
		
		    }
	    }
	}
	
	/// <summary>
	/// Opens the booster dialog and shows only the picture for rbBoostera (1 Health, 2 Stit, 3
	/// Macevi); all three are hidden first so an earlier choice cannot stay visible. Any other
	/// value leaves the dialog with no picture, and the OK button then buys nothing.
	/// </summary>
	void PodigniDijalogZaBooster(int rbBoostera){
		EkranPredReklame.SetActive(true);
		SlicicaBoosterHealth.SetActive(false);
		SlicicaBoosterStit.SetActive(false);
		SlicicaBoosterMacevi.SetActive(false);
		
		if(rbBoostera==1){
			SlicicaBoosterHealth.SetActive(true);			
			SlicicaBoosterHealth.transform.localScale = new Vector3(1,1,1);
		}else if(rbBoostera==2){
			SlicicaBoosterStit.SetActive(true);
			SlicicaBoosterStit.transform.localScale = new Vector3(1,1,1);
		}else if(rbBoostera==3){
			SlicicaBoosterMacevi.SetActive(true);
			SlicicaBoosterMacevi.transform.localScale = new Vector3(1,1,1);
		}		
	}
	
	/// <summary>
	/// Plays sound 3, shows Vrata, and after one second starts loading PreloaderScena
	/// asynchronously; the coroutine stops if this object is deactivated during the wait.
	/// </summary>
	IEnumerator UcitajPreloader()
	{
		ZvukGame.SendMessage("PustiZvuk",3);
		Vrata.SetActive(true);
		yield return new WaitForSeconds(1);
		Application.LoadLevelAsync("PreloaderScena");
	}
	
	/// <summary>
	/// Onoff 1 plays DugmeScaleUp forward with the tap sound; any other value plays it backward
	/// from its end (normalizedTime 1, speed -1). Nothing animates while NoMoreEkran or the reward
	/// screen is active. btn must carry an Animation with a DugmeScaleUp state.
	/// </summary>
	void AnimateButton(GameObject btn,int Onoff)
	{
		if(!NoMoreEkran.activeInHierarchy && !NagradniEkranZaBoostere.activeInHierarchy)
		{
			if(Onoff==1)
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
	/// Casts from the main camera through the screen point, up to 30 units, and returns the name of
	/// the closest hit's transform, or string.Empty on a miss; callers identify buttons by this
	/// name.
	/// </summary>
	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
	    if (Physics.Raycast(ray, out hit, 30)){
			return hit.transform.name;
		}
		return string.Empty;
	}
	
	IEnumerator KupiBooster1()
	{
		yield return null;
	}
	
	IEnumerator KupiBooster2()
	{
		yield return null;
	}
	
	IEnumerator KupiBooster3()
	{
		yield return null;
	}
	
	/// <summary>
	/// This and the following Moga* methods repeat the steps of the matching tap branch in Update,
	/// without a raycast.
	/// </summary>
	void MogaBack()
	{
		TreciEkran.SetActive(true);
		gameObject.SetActive(false);
	}
	
	void MogaSrce()
	{
		KomunikacijaGame.SendMessage("ProveriOnline");
		EkranGledajVideoDaDobijesZivot.SetActive(true);
	}
	
	void MogaBooster1()
	{
		KomunikacijaGame.SendMessage("ProveriOnline");
		PodigniDijalogZaBooster(1);
	}
	
	void MogaBooster2()
	{
		KomunikacijaGame.SendMessage("ProveriOnline");
		PodigniDijalogZaBooster(2);
	}
	
	void MogaBooster3()
	{
		KomunikacijaGame.SendMessage("ProveriOnline");
		PodigniDijalogZaBooster(3);
	}
	
	void MogaPlay()
	{
		KomunikacijaGame.SendMessage("FlurryEventSaParametrom","Final Play");
		PlayerPrefs.SetInt("booster1",BrojBustera1);
		PlayerPrefs.SetInt("booster2",BrojBustera2);
		PlayerPrefs.SetInt("booster3",BrojBustera3);
		PlayerPrefs.Save();
		Resources.UnloadUnusedAssets();
		BrojZivota = PlayerPrefs.GetInt("BrojZivota");
		KomunikacijaGame.SendMessage("ObustaviReklame");
		if(BrojZivota>0){
			StartCoroutine(UcitajPreloader());
		}else{
			KomunikacijaGame.SendMessage("ProveriOnline");
			NoMoreEkran.SetActive(true);
		}
	}
	
	void MogaBackEkranPredReklame()
	{
		EkranPredReklame.SetActive(false);
		
		MogaPrvaScena.MogaAktivanEkran =3;
		Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
	}
	
	void MogaWatchEkranPredReklame()
	{
		MogaPrvaScena.MogaAktivanEkran =3;
		Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
		if(SlicicaBoosterHealth.activeInHierarchy){
			KomunikacijaGame.SendMessage("KupiBooster1",1);
		}else if(SlicicaBoosterStit.activeInHierarchy){
			KomunikacijaGame.SendMessage("KupiBooster2",1);
		}else if(SlicicaBoosterMacevi.activeInHierarchy){
			KomunikacijaGame.SendMessage("KupiBooster3",1);
		}
		EkranPredReklame.SetActive(false);
	}
}
