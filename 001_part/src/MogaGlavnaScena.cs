/*
 * Turns Moga controller input into player actions and screen navigation. Update polls the
 * controller manager found in Awake: when the connection state changes it sets the static moga and
 * mogaPro and calls UkljuciMoga or IskljuciMoga, and on every connected frame MogaControls reads
 * the buttons, D-pad and stick. The static MogaAktivanEkran, written by screen scripts when they
 * are enabled, picks the target. At -1, input drives the player through MrdajBrusa and
 * PucajMenjajBoosteri; otherwise it is sent by SendMessage to MogaEkrani[MogaAktivanEkran]. While
 * tutorial is true, navigation and boosters are ignored, and A or Start ends the tutorial.
 */
using UnityEngine;
using System.Collections;

public class MogaGlavnaScena : MonoBehaviour {

	/// <summary>
	/// True from an A press until its release. While it is set and the stick is centred,
	/// MogaControls calls Pucaj every frame for continuous fire.
	/// </summary>
	private bool adole;
	private bool poceoDPad;
	/// <summary>
	/// Stick latch: set when the stick passes a threshold and cleared only when both axes read
	/// exactly 0, so one push gives one step.
	/// </summary>
	private bool poceoAnalog;
	/// <summary>
	/// Held flags, one per D-pad direction: set on key down and cleared on key up. They stop a
	/// stick push in the same direction from adding a step, and a held left or right repeats every
	/// frame.
	/// </summary>
	private bool poceoGore;
	private bool poceoDole;
	private bool poceoLevo;
	private bool poceoDesno;
	/// <summary>
	/// Whether a controller is connected. The screen scripts read it in OnEnable and Aktiviraj to
	/// decide whether to show a highlight.
	/// </summary>
	public static bool moga;
	public static bool mogaPro;
	public static bool PrviGame = true;
	/// <summary>
	/// Index into MogaEkrani of the screen that takes input, or -1 for none. The screen scripts set
	/// 2, 3, 4 or 5, so MogaEkrani must reach index 5.
	/// </summary>
	public static int MogaAktivanEkran = -1;
	
	//Variable
	private Moga_ControllerManager mogaControllerManager;
	/// <summary>
	/// Overwritten in Awake by GameObject.Find, so any value assigned in the Inspector is replaced.
	/// </summary>
	public GameObject mogaControllerObject;

	// Use to identify Moga's Android keycode.
	private string controllerHorizontal;
	private string controllerVertical;
	private string controllerLookHorizontal;
	private string controllerLookVertical;
	private string controllerL2;
	private string controllerR2;
	
	/// <summary>
	/// Copied from the manager's player-1 fields in Awake. With no manager they keep their
	/// defaults, but MogaControls then never runs.
	/// </summary>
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
	
	public PomerajBrusa MrdajBrusa;
	public ZaOruzjePucanjeMonstere PucajMenjajBoosteri;
	public TutorialSkripta Tutorijal;
	
	/// <summary>
	/// Screens addressed by MogaAktivanEkran. UkljuciMoga and IskljuciMoga also scan them for any
	/// active one.
	/// </summary>
	public GameObject[] MogaEkrani;
	
	private bool testbool = true;
	/// <summary>
	/// True when no screen takes input. MogaControls sets it each frame from MogaAktivanEkran, and
	/// UkljuciMoga and IskljuciMoga can only clear it.
	/// </summary>
	private bool gameplay = true;
	/// <summary>
	/// Cleared by EksternoIskljucenTutorijal or by the ZavrsenTutorijal message.
	/// </summary>
	public bool tutorial = true;
	
	/// <summary>
	/// Hidden when a controller connects and no screen takes over, and shown again on disconnect
	/// under the same condition.
	/// </summary>
	public GameObject[] deloviHUDaZaAktivaciju;
	public GameObject Pauza;
	
	IEnumerator ProveriSveISvastaSvakeSekunde()
	{
		yield return new WaitForSeconds(1.5f);
		testbool = true;
	}
	
	/// <summary>
	/// Returns tutorial; the argument has no effect on the result.
	/// </summary>
	public bool JelTutorijal(bool tut)
	{
		if(tutorial)
			return true;
		return false;
	}

	public void EksternoIskljucenTutorijal()
	{
		tutorial = false;
	}
	
	/// <summary>
	/// Runs when a controller becomes connected. Example: with tutorial false, screen 2 active and
	/// MogaAktivanEkran 2, gameplay is cleared and MogaEkrani[2] gets UkljuciMoga to show its
	/// highlight. With no screen active and gameplay still true, the HUD parts are hidden instead.
	/// </summary>
	void UkljuciMoga()
	{
		Debug.Log("UkljuciMoga");
		for(int i = 0; i<MogaEkrani.Length;i++)
		{
			// An active screen during the tutorial leaves gameplay unchanged, so its value can
			// come from the last MogaControls frame.
			if(MogaEkrani[i].activeInHierarchy && !tutorial)
			gameplay = false;
		}
		
		if(!gameplay && MogaAktivanEkran > -1)
		{
			MogaEkrani[MogaAktivanEkran].SendMessage("UkljuciMoga");
		}
		else
		{
			DeaktivirajHUD();
		}
	}
	
	/// <summary>
	/// Disconnect counterpart of UkljuciMoga: the active screen hides its highlight or, when none
	/// takes over, the HUD parts return.
	/// </summary>
	void IskljuciMoga()
	{
		for(int i = 0; i<MogaEkrani.Length;i++)
		{
			if(MogaEkrani[i].activeInHierarchy && !tutorial)
			gameplay = false;
		}
		
		if(!gameplay && MogaAktivanEkran > -1)
		{
			MogaEkrani[MogaAktivanEkran].SendMessage("IskljuciMoga");
		}
		else
		{
			AktivirajHUD();
		}
	}

	/// <summary>
	/// The static moga holds the last seen state, so UkljuciMoga and IskljuciMoga run once per
	/// change rather than every frame.
	/// </summary>
	void Update()
	{
		// A null manager counts as disconnected, so without a MogaControllerManager object none of
		// the controller code runs.
		if(mogaControllerManager != null && mogaControllerManager.isControllerConnected())
		{
			if(!moga)
			{
				if(mogaControllerManager.isControllerMogaPro())
				{
					mogaPro = true;
					Debug.Log("moga pro");
				}
				else
				{
					mogaPro = false;
				}
				moga = true;
				UkljuciMoga();
			}
			
			MogaControls();
		}
		else
		{
			if(moga)
			{
				moga = false;
				IskljuciMoga();
			}
		}
		
	}
	
	/// <summary>
	/// Reads one frame of input. gameplay is set first so every handler below routes to the right
	/// target. The D-pad flags are updated before the stick checks that read them, and the held
	/// left/right repeat comes last.
	/// </summary>
	void MogaControls()
	{
		if(MogaAktivanEkran < 0)
		gameplay = true;
		else
		gameplay = false;
		// Use mogaControllerManager to check and get moga controller inputs.
		
		// Button A & B
		// =================================================================
		if(Moga_Input.GetKeyDown(aButtonKeyCode))
		{
			ADugmePritisnuto();
			// The press fires through ADugmePritisnuto only; Pucaj takes over from the next frame.
			adole = true;
		}
			
		if(Moga_Input.GetKeyUp(aButtonKeyCode))
		{
			adole = false;
		}

		// B fires the attack booster. Back and pause come from Start, which calls
		// BDugmePritisnuto.
		if(Moga_Input.GetKeyDown(bButtonKeyCode))
		{
			Booster3Moga();
		}
		if(Moga_Input.GetKeyDown(startButtonKeyCode))
		{
			BDugmePritisnuto();
		}
			
		if(Moga_Input.GetKeyUp(bButtonKeyCode))
		{
		}
		// =================================================================
		
		if(Moga_Input.GetKeyDown(xButtonKeyCode))
		{
			// X and Y fire the heal and shield boosters. All three boosters act only in gameplay
			// outside the tutorial.
			Booster1Moga();
		}
			
		if(Moga_Input.GetKeyUp(xButtonKeyCode))
		{
		}
			
		if(Moga_Input.GetKeyDown(yButtonKeyCode))
		{
			Booster2Moga();
		}
			
		if(Moga_Input.GetKeyUp(yButtonKeyCode))
		{
		}
		// =================================================================

		// L1
		// =================================================================
		if(Moga_Input.GetKeyDown(l1ButtonKeyCode))
		{
			MenjajOruzje();
		}
		// =================================================================
		
		// L2
		// =================================================================
		if(Moga_Input.GetKeyDown(l2ButtonKeyCode))
		{
			// L2 does the same as L1, switching weapon with no gameplay or tutorial check.
			MenjajOruzje();
		}
		// =================================================================
		
		// DPad
		// =================================================================
		if(Moga_Input.GetKeyDown(upButtonKeyCode) && !poceoGore)
			{
			// poceoGore also suppresses the stick's up step while the button is held, so the D-pad
			// and stick together give one step.
			poceoDPad = true;
			poceoGore = true;
			naGore();
			}
		if(Moga_Input.GetKeyUp(upButtonKeyCode))
			{
			poceoDPad = false;
			poceoGore = false;
				krajGore();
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
				krajDole();
			}
		
		if(Moga_Input.GetKeyDown(leftButtonKeyCode) && !poceoLevo)
			{
			// For left and right, the held flag also drives the repeat at the end of MogaControls,
			// unless naLevo has cleared it because a screen took the step.
			poceoLevo = true;
			poceoDPad = true;
			naLevo();
			}
		if(Moga_Input.GetKeyUp(leftButtonKeyCode))
			{
			poceoLevo = false;
			poceoDPad = false;
				krajLevo();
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
				krajDesno();
			}
		// =================================================================
		// Moga Pro's build in joystick (X, Y)
		// =================================================================
		// If you use use GetAxis instead of GetKeyDown in this kind of situation, the the input feels delay.
		// I set up threshold in the if scope to reduce the effect.
		// =================================================================
		
		if(Moga_Input.GetAxis(controllerHorizontal) == 0)
		{
			// A centred horizontal stick tells MrdajBrusa to stop in each direction the D-pad is
			// not holding. This is repeated every frame while the stick is centred.
			if(!poceoDesno)
				krajDesno();
			if(!poceoLevo)
				krajLevo();
		}
		
		if(Moga_Input.GetAxis(controllerVertical) == 0)
		{
			if(!poceoDole)
				krajDole();
			if(!poceoGore)
				krajGore();
		}
		
		// joystick X (min)
		if(Moga_Input.GetAxis(controllerHorizontal) == 0 && Moga_Input.GetAxis(controllerVertical) == 0)
		{
			// Only an exact 0 on both axes re-arms the latch; small drift off zero keeps it
			// latched.
			poceoAnalog = false;
			// Continuous fire from a held A happens only in frames where both axes read exactly 0.
			if(adole && !Moga_Input.GetKeyDown(aButtonKeyCode))
				Pucaj();
		}
		else if(!poceoAnalog)
		{
			// The thresholds are asymmetric: down and right need more than 0.8, while up and left
			// need less than -0.6. Vertical is checked first, so (0.9, 0.9) steps down only, and
			// (0.5, 0) matches nothing and leaves the latch open.
			if(Moga_Input.GetAxis(controllerVertical) > 0.8f)
			{
				poceoAnalog = true;
				
				// The latch is set even when a held D-pad direction skips the call, so that push
				// is used up.
				if(!poceoDole)
					naDole();
			}
			else if(Moga_Input.GetAxis(controllerVertical) < -0.6f)
			{
				poceoAnalog = true;
				
				if(!poceoGore)
					naGore();
			}
			else if(Moga_Input.GetAxis(controllerHorizontal) > 0.8f)
			{
				poceoAnalog = true;
				
				if(!poceoDesno)
					naDesno();
			}
			else if(Moga_Input.GetAxis(controllerHorizontal) < -0.6f)
			{
				poceoAnalog = true;
				
				if(!poceoLevo)
					naLevo();
			}
		}
		else if(gameplay)
		{
			// While latched in gameplay, horizontal beyond plus or minus 0.2 keeps moving every
			// frame; vertical gives no repeat, and a pop-up gets one step a push.
			if(Moga_Input.GetAxis(controllerHorizontal) > 0.2f)
			{
				naDesno();
			}
			else if(Moga_Input.GetAxis(controllerHorizontal) < -0.2f)
			{
				naLevo();
			}
		}
		// =================================================================
		
		if(poceoLevo && !poceoAnalog)
		{
			// A held D-pad left or right repeats every frame, moving the player in gameplay. The
			// repeat pauses while the stick is latched, and a screen gets a single step because
			// naLevo clears the flag.
			naLevo();
		}
		else if(poceoDesno && !poceoAnalog)
		{
			naDesno();
		}
		
	}

	void Awake()
	{
		// Keeps the device screen from sleeping while the game runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Cleared first, so a controller already connected at load always takes the connect branch
		// below and calls UkljuciMoga.
		moga = false;
		// Find controller manager to communicate with android.
		mogaControllerObject = GameObject.Find("MogaControllerManager");
		
		// If controller manager is found.
		if(mogaControllerObject != null)
		{
			// If no object has that name, or it lacks this component, the manager stays null and
			// Update treats the controller as disconnected.
			mogaControllerManager = mogaControllerObject.GetComponent<Moga_ControllerManager>();
		
			if(mogaControllerManager != null)
			{
				Debug.Log("nasao sam ga");
				// Create keycode from AndroidKeyCode.
				// Moga Pro's build in joystick
				controllerHorizontal = mogaControllerManager.p1AxisHorizontal;
				controllerVertical = mogaControllerManager.p1AxisVertical;
				controllerLookHorizontal = mogaControllerManager.p1AxisLookHorizontal;
				controllerLookVertical = mogaControllerManager.p1AxisLookVertical;
				controllerL2 = mogaControllerManager.p1AxisL2;
				controllerR2 = mogaControllerManager.p1AxisR2;
				
				// Moga Pro's build in buttons
				aButtonKeyCode = mogaControllerManager.p1ButtonA;
				bButtonKeyCode = mogaControllerManager.p1ButtonB;
				xButtonKeyCode = mogaControllerManager.p1ButtonX;
				yButtonKeyCode = mogaControllerManager.p1ButtonY;
				l1ButtonKeyCode = mogaControllerManager.p1ButtonL1;
				r1ButtonKeyCode = mogaControllerManager.p1ButtonR1;
				upButtonKeyCode = mogaControllerManager.p1ButtonDPadUp;
				downButtonKeyCode = mogaControllerManager.p1ButtonDPadDown;
				leftButtonKeyCode = mogaControllerManager.p1ButtonDPadLeft;
				rightButtonKeyCode = mogaControllerManager.p1ButtonDPadRight;
				
				// Moga Pro's only (These buttons are not on Moga 2013)
				selectButtonKeyCode = mogaControllerManager.p1ButtonSelect;
				startButtonKeyCode = mogaControllerManager.p1ButtonStart;
				l3ButtonKeyCode = mogaControllerManager.p1ButtonL3;
				r3ButtonKeyCode = mogaControllerManager.p1ButtonR3;
				l2ButtonKeyCode = mogaControllerManager.p1ButtonL2;
				r2ButtonKeyCode = mogaControllerManager.p1ButtonR2;
			}
		}
		if(mogaControllerManager != null && mogaControllerManager.isControllerConnected())
		{
			if(!moga)
			{
				moga = true;
				if(mogaControllerManager.isControllerMogaPro())
				{
					mogaPro = true;
				}
				else
				{
					mogaPro = false;
				}
				UkljuciMoga();
			}
		}
		else
		{
			if(moga)
			{
				moga = false;
				IskljuciMoga();
			}
		}
	}
	
	void DeaktivirajHUD()
	{
		Debug.Log("DeaktivirajHUD");
		for(int i = 0; i<deloviHUDaZaAktivaciju.Length;i++)
		{
			deloviHUDaZaAktivaciju[i].SetActive(false);
		}
	}
	
	
	void AktivirajHUD()
	{
		Debug.Log("AktivirajHUD");
		for(int i = 0; i<deloviHUDaZaAktivaciju.Length;i++)
		{
			deloviHUDaZaAktivaciju[i].SetActive(true);
		}
	}
	
	
	void krajGore()
	{
	}
	
	void krajDole()
	{
	}
	
	/// <summary>
	/// Stops the movement that MrdajBrusa.MogaLevo started. Called on D-pad release and on every
	/// frame the stick is centred.
	/// </summary>
	void krajLevo()
	{
		MrdajBrusa.krajMogaLevo();
	}
	
	void krajDesno()
	{
		MrdajBrusa.krajMogaDesno();
	}
	
	/// <summary>
	/// The continuous-fire path: in gameplay it fires, and over a screen it sends KlikNaTo instead.
	/// </summary>
	void Pucaj()
	{
		if(gameplay)
		PucajMenjajBoosteri.MogaPucaj();
		else if(MogaAktivanEkran > -1)
		MogaEkrani[MogaAktivanEkran].SendMessage("KlikNaTo");
	}
	
	void MenjajOruzje()
	{
		PucajMenjajBoosteri.MogaMenjajOruzje();
	}
	
	/// <summary>
	/// Vertical steps only go to a screen; in gameplay or during the tutorial they do nothing.
	/// </summary>
	void naGore()
	{
		if(!gameplay && !tutorial && MogaAktivanEkran > -1)
		MogaEkrani[MogaAktivanEkran].SendMessage("naGore");
	}
	
	void naDole()
	{
		if(!gameplay && !tutorial && MogaAktivanEkran > -1)
		MogaEkrani[MogaAktivanEkran].SendMessage("naDole");
	}
	
	/// <summary>
	/// Over a screen, one step goes to the screen and poceoLevo is cleared to stop the held repeat.
	/// Otherwise, outside the tutorial, the player moves left.
	/// </summary>
	void naLevo()
	{
		if(!gameplay && !tutorial && MogaAktivanEkran > -1)
		{
			MogaEkrani[MogaAktivanEkran].SendMessage("naLevo");
			poceoLevo = false;
		}
		else if(!tutorial)
		MrdajBrusa.MogaLevo();
	}
	
	void naDesno()
	{
		if(!gameplay && !tutorial && MogaAktivanEkran > -1)
		{
			MogaEkrani[MogaAktivanEkran].SendMessage("naDesno");
			poceoDesno = false;
		}
		else if(!tutorial)
		MrdajBrusa.MogaDesno();
	}
	
	/// <summary>
	/// Priority order: a screen outside the tutorial, then ending the tutorial, then firing. During
	/// the tutorial, A never fires here.
	/// </summary>
	void ADugmePritisnuto()
	{
		if(!gameplay && !tutorial && MogaAktivanEkran > -1)
		MogaEkrani[MogaAktivanEkran].SendMessage("ADugmePritisnuto");
		else if(tutorial)
		Tutorijal.MogaKrajTutorijala();
		else if(gameplay)
		PucajMenjajBoosteri.MogaPucaj();
	}
	
	/// <summary>
	/// Reached from Start. Same priority as A, with Pauza getting MogaPauza in place of firing.
	/// </summary>
	void BDugmePritisnuto()
	{
		if(!gameplay && !tutorial && MogaAktivanEkran > -1)
		MogaEkrani[MogaAktivanEkran].SendMessage("BDugmePritisnuto");
		else if(tutorial)
		Tutorijal.MogaKrajTutorijala();
		else if(gameplay)
		Pauza.SendMessage("MogaPauza");
	}
	
	void ZavrsenTutorijal()
	{
		tutorial = false;
	}
	
	void Booster1Moga()
	{
		if(gameplay && !tutorial)
		{
			PucajMenjajBoosteri.MogaBoosterHeal();
			Debug.Log("Booster1 Moga");
		}
	}

	void Booster2Moga()
	{
		if(gameplay && !tutorial)
		{
			PucajMenjajBoosteri.MogaBoosterStit();
			Debug.Log("Booster2 Moga");
		}
	}
	
	void Booster3Moga()
	{
		if(gameplay && !tutorial)
		{
			PucajMenjajBoosteri.MogaBoosterAttack();
			Debug.Log("Booster3 Moga");
		}
	}
	
	void ProveriKojiJeAktivan()
	{
	}
}
