/*
 * Connects the game's Unity scenes to the Android activity. Outgoing calls fetch the current
 * activity through AndroidJavaClass and invoke a Java method on it by name. Incoming callbacks are
 * methods taking one string: they update PlayerPrefs and forward messages to screen objects. Video
 * requests need the online flag set by Online, then either send pustiVideo to
 * AddColonyRenvoriaGame or store a code in brojka_za_govnjivi_unity_ads before UnityAds.show.
 * UnityAdsVideoCompleted reads that code to pick a reward handler, and the handlers restore the
 * music muted by UtisajMuzikuZaVideo. PrvaScena chooses the targets: PrviEkran, DrugiEkran and
 * similar when true, UmreoEkran when false.
 */
using UnityEngine;
using System.Collections;

public class Komunikacija : MonoBehaviour {
	
	/// <summary>
	/// Public, so a scene can override it in the inspector. When true, the handlers notify
	/// TimeGame, PrviEkran, DrugiEkran and objects found by name on that scene. When false, revive
	/// results go to UmreoEkran instead.
	/// </summary>
	public bool 		PrvaScena			= true ;
	
	public	GameObject	TimeGame			;
	
	 		/// <summary>
	 		/// Scratch copies of PlayerPrefs counters. Each purchase handler reloads its counter
	 		/// from PlayerPrefs before incrementing it, so the value kept between calls means
	 		/// nothing.
	 		/// </summary>
	 		int			booster1			;
	 		int			booster2			;
	 		int			booster3			;
	 		int			zivoti				;
	
	public	GameObject	UmreoEkran			;
	public	GameObject	PrviEkran			;
	public	GameObject	DrugiEkran			;
	public	GameObject	SettingsEkran		;

	public	GameObject	FacebookEkran		;
	public	GameObject	GoogleEkran			;
	public	GameObject	LeaderBoardEkran	;
	public	GameObject	EkranNemaVideoOglasa;
	public	GameObject	EkranNijeOnline		;	//aktivira se kada se proveri da nema interneta


	bool				smeFacebookLogIn	;
	bool				smeGoogleLogIn		;
	/// <summary>
	/// Reward code for the pending UnityAds video: 10, 20 and 30 for KupioBooster1 to 3, 40 for
	/// KupioStivena, 50 for KupioZivote, 60 for a revive. It is set just before UnityAds.show, read
	/// in UnityAdsVideoCompleted and not reset afterwards. The starting value 99 matches no case,
	/// so a completion before any request falls into the final branch.
	/// </summary>
	int 				brojka_za_govnjivi_unity_ads	= 99;
	int 				rbZaEveryPlay		= -1;
	float				tajmskejl			;
	

	
	/// <summary>
	/// ffff is a one-shot flag: DobioZivotSaFacea raises it so the next KupioZivote skips restoring
	/// the music volume, and KupioZivote lowers it again.
	/// </summary>
	private
	
	bool	ffff	;
	
	/// <summary>
	/// Set true by UnityAdsCampaignsAvailable and never cleared in this class. Every UnityAds.show
	/// call here also requires it, so no UnityAds video plays until that callback has fired.
	/// </summary>
	bool	_campaignsAvailable ;
	
	// Use this for initialization
	void Start(){}


	/// <summary>
	/// Static, so it is shared by every instance and persists across scene loads. UlogujSeNaGoogle
	/// uses it to choose between sign-in and sign-out.
	/// </summary>
	public static bool GoogleLoged = false;
	
	
	void OtkljucaoSveNivoe(){
		// Writes 11 as the unlocked-up-to value. DontRequireReceiver stops Unity logging an error
		// if DrugiEkran has no OtkljucaoNivoe handler.
		PlayerPrefs.SetInt( "OtkljucanoDo", 11) ;
		if ( PrvaScena ) DrugiEkran	.SendMessage ( "OtkljucaoNivoe", SendMessageOptions.DontRequireReceiver ) ;

	}//OtkljucaoSveNivoe
	

	
	void DobioZivotSaFacea( string t){
		// The flag is raised before the shared life handler runs, so that handler skips
		// VratiVolumeMuzike once. The string argument is ignored.
		ffff	= true	;

		KupioZivote() ;
	}//DobioZivotSaFacea
	


	void KupioZivote(){



		// ffff is consumed here: when it is set, the volume restore is skipped and the flag
		// lowered. Only the life granted right after DobioZivotSaFacea is affected.
		if ( ! ffff ) VratiVolumeMuzike ( "") ;
		else 		ffff	= false ;





		Debug.Log ( "ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ Kupio zivote") ;
		
		
		// Read, increment, write on BrojZivota. A missing key reads as 0, so the first life stored
		// is 1; a stored 3 becomes 4.
		zivoti = PlayerPrefs.GetInt	( "BrojZivota") ;
		zivoti++ ;
		PlayerPrefs.SetInt ( "BrojZivota", zivoti) ;
		
		
		// Sent without DontRequireReceiver, so on the first scene TimeGame must be assigned and
		// must handle RefreshujZivote.
		if ( PrvaScena ) TimeGame.SendMessage ( "RefreshujZivote") ;
		
	}//KupioZivote
	
	
	void KupioStivena(){
		
		VratiVolumeMuzike ( "") ;
		Debug.Log ( "ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ Kupio stivena") ;
		
		
		
		// Only the value otkljucan is ever written to this key. CloudSaveVraca writes the same
		// pair when the restored level is above 5.
		PlayerPrefs.SetString ( "StivenKupljen", "otkljucan") ;
		
		// GameObject.Find returns null for missing or inactive objects. If EkranZaStivenaLocked is
		// not active here, SendMessage throws a NullReferenceException.
		if ( PrvaScena ) GameObject.Find ( "EkranZaStivenaLocked"). SendMessage ( "OtkljucajStivena", SendMessageOptions.DontRequireReceiver) ;

		
	}//KupioStivena
	
	
	void KupioBooster1(){
		
		VratiVolumeMuzike ( "") ;
		Debug.Log ( "ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ Kupio booster1") ;
		
		
		// Same read-increment-write as KupioZivote, on key booster1. A missing key gives 1 after
		// the first purchase. Ekran4 is then found by name, with the same null risk as any Find.
		booster1 = PlayerPrefs.GetInt	( "booster1") ;
		booster1++ ;
		PlayerPrefs.SetInt ( "booster1", booster1) ;
		print ( "kupio prvi booster") ;
		
		if ( PrvaScena ) GameObject.Find ( "Ekran4"). SendMessage ( "RefreshujBoostere", SendMessageOptions.DontRequireReceiver) ;


		
	}//KupioBooster1
	
	void KupioBooster2(){
		
		VratiVolumeMuzike ( "") ;
		Debug.Log ( "ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ Kupio booster2") ;
		
		
		// Counterpart of KupioBooster1 for key booster2.
		booster2 = PlayerPrefs.GetInt	( "booster2") ;
		booster2++ ;
		PlayerPrefs.SetInt ( "booster2", booster2) ;
		print ( "kupio drugi booster") ;
		
		if ( PrvaScena ) GameObject.Find ( "Ekran4"). SendMessage ( "RefreshujBoostere", SendMessageOptions.DontRequireReceiver) ;

		
	}//KupioBooster2
	
	void KupioBooster3(){
		
		VratiVolumeMuzike ( "") ;
		Debug.Log ( "ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ Kupio booster3") ;
		
		
		// Counterpart of KupioBooster1 for key booster3.
		booster3 = PlayerPrefs.GetInt	( "booster3") ;
		booster3++ ;
		PlayerPrefs.SetInt ( "booster3", booster3) ;
		print ( "kupio treci booster") ;
		
		if ( PrvaScena ) GameObject.Find ( "Ekran4"). SendMessage ( "RefreshujBoostere", SendMessageOptions.DontRequireReceiver) ;

		
	}//KupioBooster3
	

	
	
	void KupioOzivi(){		
		// Acts only outside the first scene, forwarding Kupio to the UmreoEkran field; on the
		// first scene the callback is dropped. It is sent without DontRequireReceiver, so
		// UmreoEkran must handle it.
		if ( ! PrvaScena ){
			Debug.Log ( "<<<<<<<<<<<<<<<<<<<<<<<<<KUPIO SAM OZIVI>>>>>>>>>>>>>>>>>>>>>>>") ;
			UmreoEkran.SendMessage ( "Kupio") ;
		}//ako nismo na prvoj sceni

	}//KupioOzivi
	

	/// <summary>
	/// Mirror of KupioOzivi for a cancelled purchase: UmreoEkran gets OtkazaoKupovinu.
	/// </summary>
	void OtkazaoOzivi(){		
		if ( ! PrvaScena ){
			UmreoEkran.SendMessage ( "OtkazaoKupovinu") ;
		}//ako nismo na prvoj sceni
			
	}//OtkazaoOzivi
	
	
	void UlogovaoSeNaFacebook(string p){
		Debug.Log ( "logovan na face") ;
		// Any stored value counts as logged in, because UlogujSeNaFace checks only HasKey.
		// IzlogovaoSeNaFacebook deletes the key.
		PlayerPrefs.SetString ( "FacebookLoged", "a") ;
		if ( PrvaScena ) {
			PrviEkran	.SendMessage ( "LogovaoSeNaFacebook", SendMessageOptions.DontRequireReceiver) ;
			FacebookEkran.SendMessage ( "LogovaoSeNaFacebook", SendMessageOptions.DontRequireReceiver) ;
		}//ako smo u prvoj sceni
		
		// SettingsEkran is notified in both scenes, so it must be assigned on every scene using
		// this component. PrviEkran and FacebookEkran are only needed on the first scene.
		SettingsEkran	.SendMessage ( "LogovaoSeNaFacebook", SendMessageOptions.DontRequireReceiver) ;


	}//UlogovaoSeNaFacebook
	
	void IzlogovaoSeNaFacebook(string p){
		Debug.Log ( "Izlogovan na face") ;
		
		// Deleting the key sends the next UlogujSeNaFace call back to the sign-in branch.
		PlayerPrefs.DeleteKey ( "FacebookLoged") ;
		
		if ( PrvaScena ) {
			PrviEkran	.SendMessage ( "IzlogovaoSeNaFacebook", SendMessageOptions.DontRequireReceiver) ;
			FacebookEkran.SendMessage ( "IzlogovaoSeNaFacebook", SendMessageOptions.DontRequireReceiver) ;
		}//ako smo u prvoj sceni
		
		SettingsEkran	.SendMessage ( "IzlogovaoSeNaFacebook", SendMessageOptions.DontRequireReceiver) ;

	}//IzlogovaoSeNaFacebook
	
	
	
	void NeuspesnoNaGoogle(string p){
	}

	void UlogovaoSeNaGoogle(string p){
		GoogleLoged 			= true ;
		Debug.Log ( "Logovao se na google") ;
		PlayerPrefs.SetString ( "GoogleLogovan", "a") ;
		
		
		if ( PrvaScena ) {
			PrviEkran		.SendMessage ( "LogovaoSeNaGoogle", SendMessageOptions.DontRequireReceiver) ;
			GoogleEkran		.SendMessage ( "LogovaoSeNaGoogle", SendMessageOptions.DontRequireReceiver) ;
			LeaderBoardEkran.SendMessage ( "LogovaoSeNaGoogle", SendMessageOptions.DontRequireReceiver) ;

		}//ako smo u prvoj sceni
		
		SettingsEkran.SendMessage ( "LogovaoSeNaGoogle", SendMessageOptions.DontRequireReceiver) ;


		//ovde da se posalje cloud-u


		int nivo = PlayerPrefs.GetInt("OtkljucanoDo") ;
		// OtkljucanoDo reads as 0 when it is absent, so a fresh install sends "0". The Java
		// SacuvajNaCloud method receives the level as a string.
		SacuvajNaCloud( nivo.ToString()) ;

	}//UlogovaoSeNaGoogle
	
	public void IzlogovaoSeNaGoogle(string p){
		GoogleLoged 			= false ;
		Debug.Log ( "Izlogovao se sa google") ;
		
		PlayerPrefs.DeleteKey ( "GoogleLogovan") ;
		
		if ( PrvaScena ) {
			PrviEkran.SendMessage ( "IzlogovaoSeNaGoogle", SendMessageOptions.DontRequireReceiver) ;
		}//ako smo u prvoj sceni
		
		SettingsEkran.SendMessage ( "IzlogovaoSeNaGoogle", SendMessageOptions.DontRequireReceiver) ;

	}//IzlogovaoSeNaGoogle




	public void CloudSaveVraca(string nivoString){


		// int.Parse throws FormatException on an empty or non-numeric string, so nothing is stored
		// in that case.
		int nivo = int.Parse(nivoString) ;
		// A level above 5 also writes StivenKupljen: "7" writes that key and OtkljucanoDo 7, while
		// "5" writes only OtkljucanoDo 5. The level is written whatever it was before, so it can
		// go down as well as up.
		if ( nivo > 5) PlayerPrefs.SetString( "StivenKupljen", "otkljucan") ;

		PlayerPrefs.SetInt( "OtkljucanoDo", nivo) ;
		// Save writes PlayerPrefs to disk now instead of at application exit.
		PlayerPrefs.Save() ;

		// DrugiEkran receives the string as it arrived, not the parsed int.
		if ( PrvaScena ) DrugiEkran.SendMessage( "CloudRezultat", nivoString, SendMessageOptions.DontRequireReceiver) ;



	}


	void JezikIzSistemaJe(string jezik){
		// The language is stored as received. On the first scene XMLParser gets Lokalizuj without
		// DontRequireReceiver, so that object must exist and handle it.
		PlayerPrefs.SetString ( "JezikIzSistemaJe", jezik) ;
		if ( PrvaScena ) GameObject.Find ( "XMLParser"). SendMessage ( "Lokalizuj") ;
	}

	




	void UlogujSeNaFace(){
		
		GlavnaPrviMeni.FB = 2 ;
		
		
		// Acts as a toggle. With no FacebookLoged key, Java FacebookSignIn is called with -1;
		// otherwise local state is cleared first and FacebookSignOut is called.
		if ( ! PlayerPrefs.HasKey ( "FacebookLoged")){
			
			// Every outgoing call uses this pattern: get the static currentActivity of
			// com.unity3d.player.UnityPlayer and invoke a method on it by name. The using blocks
			// dispose both Java references once the call returns.
			using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
			
				obj_Activity.Call ( "FacebookSignIn", -1) ;
			}
			
		}
		
		else{



			// The local logout runs before the Java sign-out, so the screens are updated without
			// waiting for a callback.
			IzlogovaoSeNaFacebook("nesto") ;


			using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
			
				obj_Activity.Call ( "FacebookSignOut", -1) ;
			}

		}

		
	}//UlogujSeNaFace
	
	
	void FacebookScore(int score){
		
		using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
		
			// Calls the same Java method as UlogujSeNaFace, passing the score where the login path
			// passes -1.
			obj_Activity.Call ( "FacebookSignIn", score) ;
		}
		
	}//FacebookScore
	
	void FacebookLike(){
		
		using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
		
			obj_Activity.Call ( "FacebookLike") ;
		}
		
	}//FacebookLike
	
	void AskFriends(){
		
		using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
		
			obj_Activity.Call ( "AskFriends") ;
		}
		
	}//AskFriends

	
	void UlogujSeNaGoogle(){
		
		GlavnaPrviMeni.FB = 1 ;
		
		
		// Toggles on the static flag. The sign-in branch sets it true before calling
		// GooglePlusSignIn.
		if ( ! GoogleLoged){
			
			
			
			
			GoogleLoged = true ;
			using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
				obj_Activity.Call ( "GooglePlusSignIn") ;
			}
			
			
		}
		
		else{

			// IzlogovaoSeNaGoogle clears GoogleLoged and the GoogleLogovan key before
			// GooglePlusSignOut is called.
			IzlogovaoSeNaGoogle("aaa") ;


			//zakaci ovo da se izlogujes sa googla
			using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
			
				obj_Activity.Call ( "GooglePlusSignOut") ;
			}
			
		}
		
		
	}//UlogujSeNaGoogle
	
	void LeaderBoard(){
		using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
		
			obj_Activity.Call ( "Leaderboard") ;
		}
		
	}//LeaderBoard
	
	void PublishScore(string score){
		
		using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
		
			obj_Activity.Call ( "PublishScore",score) ;
		}
		
	}//PublishScore
	
	void SacuvajNaCloud(string nivo){
		using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
		
			obj_Activity.Call ( "SacuvajNaCloud",nivo) ;
		}
		
	}//SacuvajNaCloud
	
	
	
	
	/// <summary>
	/// All UnityAds callbacks are registered in Awake, before any Start runs, so availability and
	/// completion events raised later reach this object.
	/// </summary>
	void Awake () {

				UnityAds.setCampaignsAvailableDelegate(UnityAdsCampaignsAvailable);

				UnityAds.setHideDelegate(UnityAdsHide);

				UnityAds.setShowDelegate(UnityAdsShow);

				UnityAds.setCampaignsFetchFailedDelegate(UnityAdsCampaignsFetchFailed);

				UnityAds.setVideoCompletedDelegate(UnityAdsVideoCompleted);

				UnityAds.setVideoStartedDelegate(UnityAdsVideoStarted);

		}
	
	public void UnityAdsCampaignsAvailable() {
				Debug.Log("IMPACT: CAMPAIGNS READY!");
				_campaignsAvailable = true;
		}
	
	public void UnityAdsCampaignsFetchFailed() {
				Debug.Log("IMPACT: CAMPAIGNS FETCH FAILED!");
		}
	
	public void UnityAdsShow() {
				Debug.Log("IMPACT: OPEN!");
		}
	
	public void UnityAdsHide() {
				Debug.Log("IMPACT: CLOSE!");
		}
	
	/// <summary>
	/// Picks the reward from brojka_za_govnjivi_unity_ads. Outside the first scene every code,
	/// including the default, revives through Oziveo. On the first scene, codes 10 to 50 run the
	/// matching purchase handler, 60 still revives, and any other code does nothing.
	/// </summary>
	public void UnityAdsVideoCompleted(string rewardItemKey, bool skipped) {
			Debug.Log("IMPACT: VIDEO COMPLETE : " + rewardItemKey + " - skipped : " + skipped);
		
		
		// Example: KupiBooster2(2) stores 20. A full view on the first scene then runs
		// KupioBooster2, raising booster2 from 3 to 4.
		if ( ! skipped ){
			
			Debug.Log("continue everyplay : " + rbZaEveryPlay);
			
			if ( brojka_za_govnjivi_unity_ads == 10 ){
				Debug.Log("dodaj booster health");
				if (PrvaScena) KupioBooster1() ;
				else 			   Oziveo() ;
			}//ako je booster 1
			
			else if ( brojka_za_govnjivi_unity_ads == 20 ){
				Debug.Log("dodaj booster stit");
				if ( PrvaScena ) KupioBooster2() ;
				else 			 Oziveo() ;
			}//ako je booster 2

			else if ( brojka_za_govnjivi_unity_ads == 30 ){
				Debug.Log("dodaj booster macevi");
				if ( PrvaScena ) KupioBooster3() ;
				else 			 Oziveo() ;
			}//ako je booster 3

			else if ( brojka_za_govnjivi_unity_ads == 40 ){
				Debug.Log("otkljucaj Stivena");
				if ( PrvaScena ) KupioStivena() ;
				else 			 Oziveo() ;
			}//ako je stiven
			
			else if ( brojka_za_govnjivi_unity_ads == 50 ){
				
				Debug.Log("dodaj zivot");
				if (PrvaScena) KupioZivote() ;
				else 			   Oziveo() ;
			}//ako je zivot
			
			else if ( brojka_za_govnjivi_unity_ads == 60 ){
				Debug.Log("continue everyplay");
				Oziveo() ;
			}//ako je oziveo
			
			else
			{
				Debug.Log("continue everyplay");
				if ( ! PrvaScena) Oziveo() ;
			}//ako je oziveo
			
			
		}//ako je iskoriseno do kraja
		
		else
		{
			// A skipped video grants nothing. VunglaNemaOglase restores the music and reports that
			// there are no ads, and VracaSeUAktivnost re-enables player pause after one second.
			VunglaNemaOglase("") ;
			VracaSeUAktivnost("") ;
		}//ako je skipped
		
		
		
		}
	
	public void UnityAdsVideoStarted() {
			Debug.Log("IMPACT: VIDEO STARTED!");
		}



	
	
	
	
	void OtkljucajNivoe(){}

	void GetMore( int AdColonyIliEverPlay){
		


		//da nadje da li ima AdColony's
		//da pusti tog a ako nema odatle


		if ( online){
			
		// Path 1 mutes the music and sends pustiVideo with 5 to AddColonyRenvoriaGame. Path 2
		// tries UnityAds. Any other value does nothing, although the request was online.
		if (AdColonyIliEverPlay == 1) {
			
			UtisajMuzikuZaVideo("") ;
			print ("Proba da se pusti AdColony") ;
			GameObject.Find ( "AddColonyRenvoriaGame").SendMessage ( "pustiVideo", 5) ;
			
		}//ako uspem da pustim AdColony
		
		
		else if ( AdColonyIliEverPlay == 2 ){
			
			Debug.Log( "Nema AdColony pa proba da se pusti EverPlay a UnityAds.canShow() je : " 
			          + UnityAds.canShow() + ", a UnityAds.canShowAds() je : " + UnityAds.canShowAds() + 
			          ", a _campaignsAvailable je : "  + _campaignsAvailable) ;
			
			// All three checks must pass. The code 50 is stored before show so the completion
			// callback runs KupioZivote.
			if (  UnityAds.canShow() && UnityAds.canShowAds() && _campaignsAvailable){
				
				UnityAds.setRewardItemKey ( "Key1385475296345") ;
				brojka_za_govnjivi_unity_ads = 50 ;
				UnityAds.show("Key1385475296345");
			}//ako je spreman everyplay
			
			else if ( Application.loadedLevelName == "PrvaScena"){
				// This fallback tests the loaded scene's name, not the PrvaScena field. On any
				// other scene the request just ends with VracaSeUAktivnost.
				PustiVunglu ("zivot") ;
			}//ako je iz prve sceen
			
			else{
				VracaSeUAktivnost("") ;

			}//ako nije ni iz jedne scene
			
		}//ako nema AdColony

		
		
		
	}//ako je online
		
		else
		{
			
			VracaSeUAktivnost("")  ;
			
			// EkranNijeOnline must be assigned on every scene that calls GetMore or the Kupi
			// methods, or SetActive throws.
			EkranNijeOnline.SetActive( true) ;
		}//ako nije online
		
		
	}//GetMore
	
	public void PustiVunglu(string zakoje){

		using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
		
			// The tags passed here by this class are zivot, Stiven, b1, b2 and b3.
			obj_Activity.Call ( "PustiVunglu", zakoje) ;
		}
		
		
		
		
	}
	
	public void NemaNiVungla(string s){
		VratiVolumeMuzike("") ;
		VracaSeUAktivnost("") ;
		// Unlike VunglaNemaOglase, this shows EkranNemaVideoOglasa on every scene, so that field
		// must be set wherever this message can arrive.
		EkranNemaVideoOglasa.SetActive( true) ;
	}


	public void RestorePurchase(){

	}//RestorePurchase
	
	public void RestorovanPurchase(){

	}//RestorovanPurchase
	
	void KupiStivena( int AdColonyIliEverPlay){
		Debug.Log("Komuninkacija pozvan KupiStivena") ;
		
		if ( online){
		
		// Same flow as GetMore, using pustiVideo value 4, UnityAds code 40 and fallback tag
		// Stiven.
		if ( AdColonyIliEverPlay == 1){
			UtisajMuzikuZaVideo("") ;
			print ("Proba da se pusti AdColony") ;
			GameObject.Find ( "AddColonyRenvoriaGame").SendMessage ( "pustiVideo", 4) ;
			
		}//ako uspem da pustim AdColony
		
		
		else if ( AdColonyIliEverPlay == 2 ){
			
			Debug.Log( "Nema AdColony pa proba da se pusti EverPlay") ;
			
			if ( UnityAds.canShow() && UnityAds.canShowAds()  && _campaignsAvailable){
				
				UnityAds.setRewardItemKey ( "Key1385474111090") ;
				brojka_za_govnjivi_unity_ads = 40 ;
				UnityAds.show("Key1385474111090");
				
			}//ako je spreman everyplay
			
			else if ( Application.loadedLevelName == "PrvaScena"){
				PustiVunglu ("Stiven") ;
			}//ako je iz prve sceen
			
			else{
				VracaSeUAktivnost("") ;
			}//ako nije ni iz jedne scene
			
		}//ako nema AdColony
		
		

		
		
		
	}//ako je online
		
		else
		{
			
			VracaSeUAktivnost("")  ;
			
			EkranNijeOnline.SetActive( true) ;
		}//ako nije online
		
		
	}//KupiStivena

	void KupiBooster1( int AdColonyIliEverPlay){
		Debug.Log("Komuninkacija pozvan KupiBooster1") ;
		

		
		
		if ( online){
			
			// Same flow as GetMore, using pustiVideo value 1, UnityAds code 10 and fallback tag
			// b1.
			if ( AdColonyIliEverPlay == 1){
				UtisajMuzikuZaVideo("") ;
				GameObject.Find ( "AddColonyRenvoriaGame").SendMessage ( "pustiVideo", 1) ;
				
			}//ako uspem da pustim AdColony
			
			
			else if ( AdColonyIliEverPlay == 2 ){
				
				Debug.Log( "Nema AdColony pa proba da se pusti EverPlay") ;
				
				if ( UnityAds.canShow() && UnityAds.canShowAds()  && _campaignsAvailable){
					
					UnityAds.setRewardItemKey ( "Key1385475201710") ;
					brojka_za_govnjivi_unity_ads = 10 ;					
					UnityAds.show("Key1385475201710");
					
				}//ako je spreman everyplay
				
				else if ( Application.loadedLevelName == "PrvaScena"){
					PustiVunglu ("b1") ;
				}//ako je iz prve sceen
				
				else{
					VracaSeUAktivnost("") ;
				}//ako nije ni iz jedne scene
				
			}//ako nema AdColony
			

			
		}//ako je online
		
		else
		{
			
			VracaSeUAktivnost("")  ;
			
			EkranNijeOnline.SetActive( true) ;
		}//ako nije online
		
		
	}//KupiBooster1
	
	void KupiBooster2( int AdColonyIliEverPlay){
		Debug.Log("Komuninkacija pozvan KupiBooster2") ;
		
		
		if ( online){
			
			// Same flow as GetMore, using pustiVideo value 2, UnityAds code 20 and fallback tag
			// b2.
			if ( AdColonyIliEverPlay == 1){
				UtisajMuzikuZaVideo("") ;
				GameObject.Find ( "AddColonyRenvoriaGame").SendMessage ( "pustiVideo", 2) ;
				
			}//ako uspem da pustim AdColony
			
			
			else if ( AdColonyIliEverPlay == 2 ){
				
				Debug.Log( "Nema AdColony pa proba da se pusti EverPlay") ;
				
				if ( UnityAds.canShow() && UnityAds.canShowAds()  && _campaignsAvailable){
					
					UnityAds.setRewardItemKey ( "Key1385475240772") ;
					brojka_za_govnjivi_unity_ads = 20 ;						
					UnityAds.show("Key1385475240772");
					
				}//ako je spreman everyplay
				
				else if ( Application.loadedLevelName == "PrvaScena"){
					PustiVunglu ("b2") ;
				}//ako je iz prve sceen
				
				else{
					VracaSeUAktivnost("") ;
				}//ako nije ni iz jedne scene
				
			}//ako nema AdColony
			
			

			
			
		}//ako je online
		
		else
		{
			
			VracaSeUAktivnost("")  ;
			
			EkranNijeOnline.SetActive( true) ;
		}//ako nije online
		
		
	}//KupiBooster2
	
	void KupiBooster3( int AdColonyIliEverPlay){
		Debug.Log("Komuninkacija pozvan KupiBooster3") ;
		
		
		if ( online){
			
			// Same flow as GetMore, using pustiVideo value 3, UnityAds code 30 and fallback tag
			// b3.
			if ( AdColonyIliEverPlay == 1){
				UtisajMuzikuZaVideo("") ;
				GameObject.Find ( "AddColonyRenvoriaGame").SendMessage ( "pustiVideo", 3) ;
				
			}//ako uspem da pustim AdColony
			
			
			else if ( AdColonyIliEverPlay == 2 ){
				
				Debug.Log( "Nema AdColony pa proba da se pusti EverPlay") ;
				
				if ( UnityAds.canShow() && UnityAds.canShowAds()  && _campaignsAvailable){
					
					UnityAds.setRewardItemKey ( "Key1385475268535") ;
					brojka_za_govnjivi_unity_ads = 30 ;					
					UnityAds.show("Key1385475268535");
					
				}//ako je spreman everyplay
				
				else if ( Application.loadedLevelName == "PrvaScena"){
					PustiVunglu ("b3") ;
				}//ako je iz prve sceen
				
				else{
					VracaSeUAktivnost("") ;
				}//ako nije ni iz jedne scene
				
			}//ako nema AdColony

			
		}//ako je online
		
		else
		{
			
			VracaSeUAktivnost("")  ;
			
			EkranNijeOnline.SetActive( true) ;
		}//ako nije online
		
		
	}//KupiBooster3

	public void Ozivi( int AdColonyIliEverPlay){



		if ( online){
			
			// Raised whenever the request is online, before a path is chosen, even if
			// AdColonyIliEverPlay matches neither path.
			OtvoriPauzu.boolFaceGPlusTwit = true;

			Debug.Log( "pa mamu li ti jebem usljivu u dupe crko dabogda") ;
			
			Debug.Log("Funkcija Ozivi iz Komunikacije") ;
			
			if ( AdColonyIliEverPlay == 1){
				UtisajMuzikuZaVideo("") ;
			Debug.Log( "zove adcolony renvoria") ;
			GameObject.Find ( "AddColonyRenvoriaGame").SendMessage ( "pustiVideo", 6) ;

			}//ako uspem da pustim AdColony
			
			
			else if ( AdColonyIliEverPlay == 2 ){

				Debug.Log( "Nema AdColony pa proba da se pusti EverPlay") ;
				
				// Unlike the Kupi methods, there is no PustiVunglu fallback: if UnityAds is not
				// ready, the request ends with VracaSeUAktivnost and VunglaNemaOglase. Code 60
				// makes the completion callback call Oziveo on any scene.
				if ( UnityAds.canShow() && UnityAds.canShowAds()  && _campaignsAvailable){

					rbZaEveryPlay			= 10 ;
					UnityAds.setRewardItemKey ( "Key1390394613724") ;
					brojka_za_govnjivi_unity_ads = 60 ;
					UnityAds.show("Key1390394613724");
					
				}//ako je spreman everyplay
				
				else{
					VracaSeUAktivnost("") ;
					VunglaNemaOglase("") ;
				}//ako nije ni iz jedne scene
				
			}//ako nema AdColony
			
			
		}
		
		else
		{
			
			VracaSeUAktivnost("")  ;
			
			// Found by name rather than through the UmreoEkran field, and sent without
			// DontRequireReceiver.
			GameObject.Find ( "UmreoEkran").SendMessage ("NijeOnline") ;
			
		}//ako nije online

			
	}//Ozivi
	public void Oziveo(){

			// Shared end point of every granted revive: restore the music, then send Kupio to the
			// object named UmreoEkran, which must be active.
			VratiVolumeMuzike("") ;
		
			
			Debug.Log ( "Dal ce odmah da nastavi ili treba da se ceka da izadje iz videa da bi nastavio????" ) ;
			
			GameObject.Find ( "UmreoEkran"). SendMessage ( "Kupio") ;

	}//Oziveo

	
	public void Tweet(){
		using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
		
			obj_Activity.Call ( "Tweet") ;
		}
	}//Tweet
	
	public void MoreApps(){
		using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
		
			obj_Activity.Call ( "MoreApps") ;
		}

	}//MoreApps
	
	void Rate(){
		
		using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
		
			obj_Activity.Call ( "Rate") ;
		}

	}//Rate

	public void Reklame(string odakle){

		GlavnaPrviMeni.FB = 1 ;
		
		using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
		
			obj_Activity.Call ( "Reklame",odakle) ;
		}

	}//Reklame
	

	public void UkljuciNotifikacije(){
		// Nothing is called when the notification key is absent. The value on enables
		// notifications; any other value disables them.
		if(PlayerPrefs.HasKey("notification")){
			if(PlayerPrefs.GetString("notification")=="on"){
				using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
				
					obj_Activity.Call ( "NotificationsOn") ;
				}
			}
			else{
				using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
				
					obj_Activity.Call ( "NotificationsOff") ;
				}
			}	
		}
	}
	
	public void UpaliNotifikacije(){
		int dani=51;
		using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
			obj_Activity.Call("PushNotification",dani);
		}
	}
	

	public void ProcitajJezikSistema(){
		
		using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
		
			obj_Activity.Call ( "KojiJezikEclipse") ;
		}

	}//ProcitajJezikSistema
	

	public void FlurryEventPoceoNivo(int rbNivoa){
		using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
		
			obj_Activity.Call ( "FlurryEventPoceoNivo",rbNivoa) ;
		}

	}//FlurryEventPoceoNivo
	
	public void FlurryEventZavrsioNivo(int rbNivoa){
		using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
		
			obj_Activity.Call ( "FlurryEventZavrsioNivo",rbNivoa) ;
		}
		
	}//FlurryEventZavrsioNivo
	
	public void FlurryEventSaParametrom(string s){
		
	}//FlurryEventSaParametrom
	

	public void OnemoguciReklameNaFaceTwiGplus(){

		using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
		
			obj_Activity.Call ( "ZabraniPauzuPlejera") ;
		}


	}
	
	/// <summary>
	/// Waits one second, then calls DozvoliPauzuPlejera and reopens the jednom gate. WaitForSeconds
	/// uses scaled time, so with Time.timeScale at 0 the wait does not finish and jednom stays
	/// false.
	/// </summary>
	IEnumerator 	CekajDaDozvolisPauzuPlejera(){
		yield return new WaitForSeconds ( 1) ;
		
		Debug.Log ( "VracaSeUAktivnost pa Dozvoli Pauzu") ;
		
		using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
		
			obj_Activity.Call ( "DozvoliPauzuPlejera") ;
		}
		
		jednom = true ;



	}//CekajDaDozvolisPauzuPlejera
	
	/// <summary>
	/// Gate for VracaSeUAktivnost; it is false while a delayed DozvoliPauzuPlejera call is pending.
	/// </summary>
	bool jednom = true ;
	
	public void VracaSeUAktivnost(string s){
		
		// Calls that arrive during the one-second wait are dropped, so several calls in a row
		// start only one coroutine.
		if ( jednom){
			jednom = false ;
			StartCoroutine ( CekajDaDozvolisPauzuPlejera()) ;
		}
		
	}
	
	public void ObustaviReklame(){
		
		using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
		
			obj_Activity.Call ( "ObustaviReklame") ;
		}
		
	}
	public void ProveriOnline(){
		
		
		using ( AndroidJavaClass cls_UnityPlayer 	= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using ( AndroidJavaObject obj_Activity		= cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
		
			obj_Activity.Call ( "ProveriOnline") ;
		}
	}
	

	/// <summary>
	/// Starts false, so every video request takes the offline branch until Online receives "da".
	/// </summary>
	private 	bool 	online 		;
	
	public void Online(string dailine){
		
		// Only the exact strings da and ne change the flag; any other string leaves the last value
		// in place.
		if ( dailine == "da")
			online = true ;
		else if ( dailine == "ne")
			online = false ;
		
		
	}//Online
	

    /// <summary>
    /// The string is ignored. These wrappers let a message carrying one string reach the
    /// parameterless purchase handlers.
    /// </summary>
    public void KupioB1V(string s) {
        KupioBooster1();
    }//KupioB1V



    public void KupioB2V(string s) {
        KupioBooster2();
    }//KupioB2V



    public void KupioB3V(string s) {
        KupioBooster3();
    }//KupioB3V
   


    public void KupioZivotV(string s) {
        KupioZivote();
    }//KupioZivotV
    


    /// <summary>
    /// Grants a revive through Oziveo rather than through a first-scene purchase handler.
    /// </summary>
    public void KupioContinueV(string s) {
        Oziveo();
    }//KupioContinueV

    public void VunglaNemaOglase(string s)
    {
        // The music is restored first in both scenes. Outside the first scene, the object named
        // UmreoEkran must handle NemaOglase.
        VratiVolumeMuzike("");
        if (PrvaScena) this.EkranNemaVideoOglasa.SetActive(true);
        else{
        	GameObject.Find ( "UmreoEkran").SendMessage ( "NemaOglase") ;
        }
    }

    public void UtisajMuzikuZaVideo(string s){
        // On the first scene the current volume is saved under VolumeZaVideo and the source muted;
        // for example 0.6 is saved, set to 0, and later restored to 0.6 by VratiVolumeMuzike.
        // Other scenes delegate to messages on SoundHolder, and nothing is saved.
        if (PrvaScena) {   // Ako smo na prvoj sceni
            AudioSource pozMuzika = GameObject.Find("PozadinskaMuzika").gameObject.GetComponent<AudioSource>();
            PlayerPrefs.SetFloat("VolumeZaVideo", pozMuzika.volume);
            pozMuzika.volume = 0f;
        }//Ako smo na prvoj sceni
        else
        {//Ako nismo na prvoj sceni
        	GameObject.Find ( "SoundHolder").gameObject.SendMessage("IskljuciPozadinsku") ;
        }//Ako nismo na prvoj sceni
    }//metoda
    /// <summary>
    /// If no volume was ever saved, the music keeps the volume it has.
    /// </summary>
    public void VratiVolumeMuzike(string s){
        // VolumeZaVideo is never deleted, so a restore with no new mute before it reapplies the
        // last saved value.
        if (PrvaScena) {   // Ako smo na prvoj sceni
            AudioSource pozMuzika = GameObject.Find("PozadinskaMuzika").gameObject.GetComponent<AudioSource>();
            pozMuzika.volume = PlayerPrefs.GetFloat("VolumeZaVideo", pozMuzika.volume);
        }//Ako smo na prvoj sceni
        else
        {//Ako nismo na prvoj sceni
        	GameObject.Find ( "SoundHolder").gameObject.SendMessage("UkljuciPozadinsku") ;
        }//Ako nismo na prvoj sceni
    }//metoda
}//Komunikacija class
