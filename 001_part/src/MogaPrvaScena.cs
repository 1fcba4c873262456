/*
 * Bridges a Moga gamepad to the menu screens. Awake registers the controller and copies the axis
 * names and button codes from the scene's controller manager, and Update watches for connect and
 * disconnect. On each change it sets the static moga and mogaPro flags, shows or hides
 * MogaHelpDugme and tells the current screen to show or hide its highlight. While the pad is
 * connected, button and stick input become one-shot navigation calls. Every call is forwarded by
 * SendMessage to MogaEkrani[MogaAktivanEkran], so that index must point to a live entry before
 * input arrives.
 */
using UnityEngine;
using System.Collections;

public class MogaPrvaScena : MonoBehaviour {

	public GameObject Ekran1;
	public GameObject Ekran2;
	public GameObject Ekran3;
	public GameObject Ekran4;
	public GameObject EkranCredits;
	public GameObject EkranFacebook;
	public GameObject EkranGooglePlus;
	public GameObject EkranSettings;
	public GameObject EkranJezici;
	public GameObject EkranLeaderboard;
	public GameObject EkranGledajVideoDaDobijesZivot;
	public GameObject EkranNemaVideoOglasa;	
	public GameObject EkranNijeOnline;
	public GameObject EkranPredReklame;
	public GameObject EkranZaNagradniBooster;
	public GameObject EkranZaStivenaLocked;
	public GameObject EkranZaStivenaUnlocked;
	public GameObject EkranNoMoreLives;
	public GameObject EkranMogaHelp;

	/// <summary>
	/// Static, so it keeps its value across scene loads; once Awake clears it,
	/// Moga_Input.RegisterMogaController cannot run again, so registration happens at most once per
	/// process.
	/// </summary>
	public static bool PrviGame = true;
	private bool poceoDPad = false;
	private bool poceoAnalog = false;
	/// <summary>
	/// Per-direction latches: each is set when its D-pad direction fires and cleared on that key's
	/// release, so a held button moves the selection once; the stick code also reads them.
	/// </summary>
	private bool poceoGore = false;
	private bool poceoDole = false;
	private bool poceoLevo = false;
	private bool poceoDesno = false;
	
	/// <summary>
	/// Connection state that the screen scripts read in OnEnable to decide whether to show a
	/// highlight; Update keeps it in step with the controller.
	/// </summary>
	public static bool moga;
	public static bool mogaPro = false;
	/// <summary>
	/// Index into MogaEkrani of the screen that receives all forwarded input.
	/// </summary>
	public static int MogaAktivanEkran = 0;

	private Moga_ControllerManager mogaControllerManager;
	public GameObject mogaControllerObject;
	
	private string controllerHorizontal;
	private string controllerVertical;
	private string controllerLookHorizontal;
	private string controllerLookVertical;
	private string controllerL2;
	private string controllerR2;
	
	private KeyCode aButtonKeyCode;
	private KeyCode bButtonKeyCode;
	private KeyCode xButtonKeyCode;
	private KeyCode yButtonKeyCode;
	private KeyCode l1ButtonKeyCode;
	private KeyCode r1ButtonKeyCode;
	private KeyCode selectButtonKeyCode;
	private KeyCode startButtonKeyCode;
	private KeyCode l3ButtonKeyCode;
	private KeyCode r3ButtonKeyCode;
	private KeyCode l2ButtonKeyCode;
	private KeyCode r2ButtonKeyCode;
	private KeyCode upButtonKeyCode;
	private KeyCode downButtonKeyCode;
	private KeyCode leftButtonKeyCode;
	private KeyCode rightButtonKeyCode;

	public GameObject MogaHelpDugme;
	
	public GameObject[] MogaEkrani;

    private bool testbool = true;
    IEnumerator ProveriSveISvastaSvakeSekunde() {
        yield return new WaitForSeconds(1.5f);
        testbool = true;
    }

	/// <summary>
	/// Each forwarder sends its own name to the active screen; SendMessage with default options
	/// logs an error if nothing there has a method of that name.
	/// </summary>
	void naGore() {
		MogaEkrani [MogaAktivanEkran].SendMessage ("naGore");
	}
	
	void naDole() {
		MogaEkrani [MogaAktivanEkran].SendMessage ("naDole");
	}
	
	void naLevo() {
		MogaEkrani [MogaAktivanEkran].SendMessage ("naLevo");
	}
	
	void naDesno() {
		MogaEkrani [MogaAktivanEkran].SendMessage ("naDesno");
	}
	
	void ADugmePritisnuto() {
		MogaEkrani [MogaAktivanEkran].SendMessage ("ADugmePritisnuto");
	}
	
	void BDugmePritisnuto() {
		MogaEkrani [MogaAktivanEkran].SendMessage ("BDugmePritisnuto");
	}
	
	void UkljuciMoga() {
		MogaEkrani [MogaAktivanEkran].SendMessage ("UkljuciMoga");
	}
	
	void IskljuciMoga() {
		MogaEkrani [MogaAktivanEkran].SendMessage ("IskljuciMoga");
	}
	
	void Update(){

		// A missing manager counts as disconnected, so moga stays false and no input is read.
		if(mogaControllerManager != null && mogaControllerManager.isControllerConnected()){
			// True only on the first connected frame, because moga is set right after.
			if(!moga) {
				//prvi put kad ukljuci gamepad
				if(mogaControllerManager.isControllerMogaPro()){
					mogaPro = true;
				}
				else {
					mogaPro = false;
				}

				MogaHelpDugme.SetActive(true);

				moga = true;
				// Lets the active screen show its highlight now that the pad is in use.
				UkljuciMoga();
			}

			// Polled on every connected frame, including the connect frame itself.
			MogaControls();
		}
		else {
			// Disconnect edge: runs once, then moga stays false until the pad is seen again.
			if(moga) {
				//prvi put kad ugasi gamepad
				moga = false;

				MogaHelpDugme.SetActive(false);
				
				IskljuciMoga();
			}
		}

	}
	
	void MogaControls()
	{
		// A press confirms the highlighted choice on the active screen.
		if(Moga_Input.GetKeyDown(aButtonKeyCode)) {
			ADugmePritisnuto();
		}
		if(Moga_Input.GetKeyUp(aButtonKeyCode)) {
		}
		
		if(Moga_Input.GetKeyDown(bButtonKeyCode)) {
		}
		
		// Start, not B, sends the back action to the active screen.
		if(Moga_Input.GetKeyDown(startButtonKeyCode)) {
			BDugmePritisnuto();
		}
		
		if(Moga_Input.GetKeyUp(bButtonKeyCode)) {
		}
		
		if(Moga_Input.GetKeyDown(xButtonKeyCode)) {
		}
		
		if(Moga_Input.GetKeyUp(xButtonKeyCode)) {
		}
		
		if(Moga_Input.GetKeyDown(yButtonKeyCode)) {
		}
		
		if(Moga_Input.GetKeyUp(yButtonKeyCode)) {
		}
		
		
		// The latch also keeps the stick code from sending this same direction while the button is
		// held.
		if(Moga_Input.GetKeyDown(upButtonKeyCode) && !poceoGore)
		{
			poceoDPad = true;
			poceoGore = true;
			
			naGore();
		}
		if(Moga_Input.GetKeyUp(upButtonKeyCode))
		{
			poceoDPad = false;
			poceoGore = false;
		}
		
		if(Moga_Input.GetKeyDown(downButtonKeyCode) && !poceoDole)
		{
			poceoDPad = true;
			poceoDole = true;
			
			naDole();
		}
		if(Moga_Input.GetKeyUp(downButtonKeyCode))
		{
			poceoDPad = false;
			poceoDole = false;
		}
		
		if(Moga_Input.GetKeyDown(leftButtonKeyCode) && !poceoLevo)
		{
			poceoLevo = true;
			poceoDPad = true;
			naLevo();
		}
		if(Moga_Input.GetKeyUp(leftButtonKeyCode))
		{
			poceoLevo = false;
			poceoDPad = false;
		}
		
		if(Moga_Input.GetKeyDown(rightButtonKeyCode) && !poceoDesno)
		{
			poceoDesno = true;
			poceoDPad = true;
			naDesno();
		}
		if(Moga_Input.GetKeyUp(rightButtonKeyCode))
		{
			poceoDesno = false;
			poceoDPad = false;
		}
		
		// Both axes exactly zero re-arms the stick, so one deflection gives one step and the stick
		// must return to rest before the next.
		if(Moga_Input.GetAxis(controllerHorizontal) == 0 && Moga_Input.GetAxis(controllerVertical) == 0)
		{
			poceoAnalog = false;
		}else {
		if(!poceoAnalog)
		{
				// Only one direction fires per deflection, checked in the order down, up, right,
				// left; positive vertical means down, and the thresholds are 0.8 one way and -0.6
				// the other, so a stick at (0.9, 0.9) moves down only.
				if(Moga_Input.GetAxis(controllerVertical) > 0.8f)
				{
					poceoAnalog = true;
					// Skipped while the D-pad holds the same direction, so the two inputs don't
					// double-step; poceoAnalog is set either way, so the stick stays latched until
					// it returns to rest.
					if(!poceoDole)
					{
						naDole();
					}
				}else if(Moga_Input.GetAxis(controllerVertical) < -0.6f)
				{
					poceoAnalog = true;
					if(!poceoGore)
					{
						naGore();
					}
				}else if(Moga_Input.GetAxis(controllerHorizontal) > 0.8f)
				{
					poceoAnalog = true;
					if(!poceoDesno)
					{
						naDesno();
					}
				}else if(Moga_Input.GetAxis(controllerHorizontal) < -0.6f)
				{
					poceoAnalog = true;
					if(!poceoLevo)
					{
						naLevo();
					}
				}
				
			}
			
			
		}

	}

	void Awake() {
            // -1 is Unity's value for never dimming the screen. Clearing moga makes Update treat a
            // pad that is already connected as a new connection, so the connect setup runs again
            // in this scene. timeScale 1 makes the scene run at normal speed even if it was
            // entered with time stopped.
            Screen.sleepTimeout = -1;
            moga = false;
			Time.timeScale = 1;
        // Registration needs both flags: MogaStripScena.PrviGame true and this class's PrviGame
        // not yet cleared. If the strip scene's flag is false, PrviGame is cleared without
        // registering, so no later Awake registers either.
        if (MogaStripScena.PrviGame) {

            if (PrviGame) {

                PrviGame = false;

                Moga_Input.RegisterMogaController();
            }

        }
        else {
            PrviGame = false;
        }

        // If the manager object or component is missing, mogaControllerManager stays null and
        // Update counts the pad as not connected.
        mogaControllerObject = GameObject.Find ("MogaControllerManager") as GameObject;
	
		// Without the object or its component, the key codes and axis names keep their default
		// values; Update never reads them, because it treats the pad as disconnected.
		if(mogaControllerObject != null)
		{
			mogaControllerManager = mogaControllerObject.GetComponent<Moga_ControllerManager>();
			
			if(mogaControllerManager != null)
			{
				// Player-one mappings are copied once here, so later changes on the manager are
				// not picked up.
				controllerHorizontal 	= mogaControllerManager.p1AxisHorizontal;
				controllerVertical 		= mogaControllerManager.p1AxisVertical;
				controllerLookHorizontal= mogaControllerManager.p1AxisLookHorizontal;
				controllerLookVertical 	= mogaControllerManager.p1AxisLookVertical;
				controllerL2 			= mogaControllerManager.p1AxisL2;
				controllerR2 			= mogaControllerManager.p1AxisR2;
				
				aButtonKeyCode 		= mogaControllerManager.p1ButtonA;
				bButtonKeyCode 		= mogaControllerManager.p1ButtonB;
				xButtonKeyCode 		= mogaControllerManager.p1ButtonX;
				yButtonKeyCode 		= mogaControllerManager.p1ButtonY;
				l1ButtonKeyCode 	= mogaControllerManager.p1ButtonL1;
				r1ButtonKeyCode 	= mogaControllerManager.p1ButtonR1;
				
				upButtonKeyCode 	= mogaControllerManager.p1ButtonDPadUp;
				downButtonKeyCode 	= mogaControllerManager.p1ButtonDPadDown;
				leftButtonKeyCode 	= mogaControllerManager.p1ButtonDPadLeft;
				rightButtonKeyCode 	= mogaControllerManager.p1ButtonDPadRight;

				selectButtonKeyCode = mogaControllerManager.p1ButtonSelect;
				startButtonKeyCode 	= mogaControllerManager.p1ButtonStart;
				l3ButtonKeyCode 	= mogaControllerManager.p1ButtonL3;
				r3ButtonKeyCode 	= mogaControllerManager.p1ButtonR3;
				l2ButtonKeyCode 	= mogaControllerManager.p1ButtonL2;
				r2ButtonKeyCode 	= mogaControllerManager.p1ButtonR2;
			}
		}
		}

	void ProveriKojiJeAktivan() {
		// Only logs the first matching screen name and changes nothing. Overlays are checked
		// before the screens under them, and base screens count only while their overlays are
		// inactive; for example, Ekran1 with EkranSettings open logs the settings screen.
		if(Ekran1.activeInHierarchy && !EkranSettings.activeInHierarchy && !EkranJezici.activeInHierarchy
			&& !EkranGledajVideoDaDobijesZivot.activeInHierarchy && !EkranNijeOnline.activeInHierarchy && !EkranNemaVideoOglasa.activeInHierarchy)
			Debug.Log("Ekran 1 Aktivan");
		else if (EkranSettings.activeInHierarchy && !EkranJezici.activeInHierarchy)
			Debug.Log("Ekran Settings aktivan");
		else if (EkranJezici.activeInHierarchy)
			Debug.Log("Ekran Jezici Aktivan");
		else if (EkranCredits.activeInHierarchy) 
			Debug.Log("Ekran Credits Aktivan");
		else if (EkranLeaderboard.activeInHierarchy)
			Debug.Log("Ekran Leaderboard Aktivan");
		else if (EkranFacebook.activeInHierarchy)
			Debug.Log("Ekran Facebook Aktivan");
		else if (EkranGooglePlus.activeInHierarchy)
			Debug.Log("Ekran Google plus Aktivan");
		else if (Ekran2.activeInHierarchy && !EkranGledajVideoDaDobijesZivot.activeInHierarchy && !EkranNijeOnline.activeInHierarchy && !EkranNemaVideoOglasa.activeInHierarchy)
			Debug.Log("Ekran 2 Aktivan");
		else if (Ekran3.activeInHierarchy && !EkranGledajVideoDaDobijesZivot.activeInHierarchy && !EkranNijeOnline.activeInHierarchy && !EkranNemaVideoOglasa.activeInHierarchy)
			Debug.Log("Ekran 3 Aktivan");
		else if (EkranZaStivenaLocked.activeInHierarchy)
			Debug.Log("Ekran StivLocked Aktivan");
		else if (EkranZaStivenaUnlocked.activeInHierarchy)
			Debug.Log("Ekran Stiv Un Loc Aktivan");
		else if(Ekran4.activeInHierarchy && !EkranPredReklame.activeInHierarchy 
			&& !EkranGledajVideoDaDobijesZivot.activeInHierarchy && !EkranNijeOnline.activeInHierarchy && !EkranNemaVideoOglasa.activeInHierarchy
			&& !EkranNoMoreLives.activeInHierarchy && !EkranZaNagradniBooster.activeInHierarchy)
			Debug.Log("Ekran 4 Aktivan");
		else if (EkranPredReklame.activeInHierarchy)
			Debug.Log("Ekran pred Reklam Aktivan");
		else if (EkranGledajVideoDaDobijesZivot.activeInHierarchy)
			Debug.Log("Ekran Gledaj za Zivot Aktivan");
		else if (EkranLeaderboard.activeInHierarchy)
			Debug.Log("Ekran Leaderboard Aktivan");
		else if (EkranNemaVideoOglasa.activeInHierarchy)
			Debug.Log("Ekran Nema video oglasa Aktivan");
		else if(EkranNoMoreLives.activeInHierarchy)
			Debug.Log("Ekran Mo More Lives Aktivan");
		else if(EkranZaNagradniBooster.activeInHierarchy)
			Debug.Log("Ekran Za Nagradni Booster Aktivan");
	}
}
