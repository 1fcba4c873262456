/*
 * Polls the controller each frame and switches the choice between a skip button and advancing,
 * passing the chosen action to the KameraStrip script. Awake registers the controller once per run
 * and caches the player-one axis names and key codes from the scene's controller manager. Update
 * tracks connection changes in the static moga and mogaPro flags and swaps the skip highlight for
 * the tap-to-continue text; while a pad is connected, it calls MogaControls. MogaControls turns
 * D-pad presses and stick pushes into single direction events, and every direction just toggles
 * whether skip is selected.
 */
using UnityEngine;

public class MogaStripScena : MonoBehaviour {

    /// <summary>
    /// Receives MogaSkip or MogaSledeci when A is pressed.
    /// </summary>
    public KameraStrip skripta;

    private bool poceoDPad;
    /// <summary>
    /// Stays set until both stick axes read exactly 0, so one push of the stick gives one move.
    /// </summary>
    private bool poceoAnalog;
    /// <summary>
    /// Each flag is set on key down and cleared on key up, so a held D-pad direction fires once.
    /// </summary>
    private bool poceoGore, poceoDole, poceoLevo, poceoDesno;

    /// <summary>
    /// Static, so it survives scene reloads and limits RegisterMogaController to the first Awake of
    /// the run.
    /// </summary>
    public static bool PrviGame = true;
    
    /// <summary>
    /// Static connection state written by Update. mogaPro records whether the connected pad reports
    /// itself as a Pro.
    /// </summary>
    public static bool moga = false, mogaPro = false;

    private Moga_ControllerManager mogaControllerManager;

    public GameObject mogaControllerObject;
    
    /// <summary>
    /// Copied in Awake. If the manager is missing they keep their defaults, but then Update never
    /// calls MogaControls.
    /// </summary>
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
 
    /// <summary>
    /// True when the skip button is highlighted; false means A advances.
    /// </summary>
    private bool selektovanskip;
    public GameObject MogaDugmeSkip,TekstTapToContinue;
	// Update is called once per frame
	void Update () {
        // Awake only assigns mogaControllerManager if the MogaControllerManager object and its
        // component are found; without them the pad counts as not connected.
        if (mogaControllerManager != null && mogaControllerManager.isControllerConnected())
        {
			// Runs only on the frame the pad first reads as connected: it records the pad type,
			// redraws the skip highlight and hides the tap prompt.
			if(!moga)
			{
				if(mogaControllerManager.isControllerMogaPro())
				{
					mogaPro = true;
				}
				else
				{
					mogaPro = false;
				}
				moga = true;
                UkljuciMoga();
				TekstTapToContinue.SetActive (false);
			}
            MogaControls();
        }
		else
		{
			// On disconnect, reverses the above once, so the prompt returns and no highlight stays
			// on screen.
			if(moga)
			{
                moga = false;
                IskljuciMoga();
				TekstTapToContinue.SetActive(true);
			}
        }
	}

    /// <summary>
    /// All four directions share the same toggle because there are only two choices; pressing any
    /// direction twice returns to the starting choice.
    /// </summary>
    private void naGore()
    {
        if (selektovanskip == true)
        {
            selektovanskip = false;
        }
        else
        {
            selektovanskip = true;
        }
        UkljuciMoga();
    }
    private void naDole()
    {
        if (selektovanskip == true)
        {
            selektovanskip = false;
        }
        else
        {
            selektovanskip = true;
        }
        UkljuciMoga();
    }
    private void naLevo()
    {
        if (selektovanskip == true)
        {
            selektovanskip = false;
        }
        else
        {
            selektovanskip = true;
        }
        UkljuciMoga();
    }
    private void naDesno()
    {
        if (selektovanskip == true)
        {
            selektovanskip = false;
        }
        else
        {
            selektovanskip = true;
        }
        UkljuciMoga();
    }
    /// <summary>
    /// A acts on the current choice and leaves it unchanged.
    /// </summary>
    private void ADugmePritisnuto()
    {
        if(selektovanskip == true)
        {
            skripta.MogaSkip();
        }
        else
        {
            skripta.MogaSledeci();
        }
    }
    private void BDugmePritisnuto()
    {
        
    }
    /// <summary>
    /// Shows MogaDugmeSkip only when skip is selected; the advance choice has no highlight object
    /// of its own here.
    /// </summary>
    private void UkljuciMoga()
    {
        IskljuciMoga();
        if (selektovanskip == true)
        {
            MogaDugmeSkip.SetActive(true);
        }
    }
    private void IskljuciMoga()
    {
        MogaDugmeSkip.SetActive(false);
    }

    private void MogaControls()
    {
        if(Moga_Input.GetKeyDown(aButtonKeyCode))
        {
			ADugmePritisnuto();
        }
        if(Moga_Input.GetKeyUp(aButtonKeyCode))
        {
			
        }
        
        if(Moga_Input.GetKeyDown(bButtonKeyCode))
        {
			
		}
		if(Moga_Input.GetKeyDown(startButtonKeyCode))
		{
			BDugmePritisnuto();
		}
        
        if(Moga_Input.GetKeyUp(bButtonKeyCode))
        {
			
        }

        if(Moga_Input.GetKeyDown(xButtonKeyCode))
        {
			
        }
        if(Moga_Input.GetKeyUp(xButtonKeyCode))
        {
			
        }

        if(Moga_Input.GetKeyDown(yButtonKeyCode))
        {
			
        }
        if(Moga_Input.GetKeyUp(yButtonKeyCode))
        {
			
        }
        // The latch check ignores a repeated key-down while the direction is still held.
        if(Moga_Input.GetKeyDown(upButtonKeyCode) && !(poceoGore))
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
        if(Moga_Input.GetKeyDown(downButtonKeyCode) && !(poceoDole))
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
        if(Moga_Input.GetKeyDown(leftButtonKeyCode) && !(poceoLevo))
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
        if(Moga_Input.GetKeyDown(rightButtonKeyCode) && !(poceoDesno))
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

        // A stick push counts only once until both axes return to exactly 0. The first axis test
        // that passes wins, in the order down, up, right, left.
        if (Moga_Input.GetAxis(controllerHorizontal) == 0 && Moga_Input.GetAxis(controllerVertical) == 0)
        {
            poceoAnalog = false;
        }
        else if (poceoAnalog == false) 
        {
            // Positive vertical maps to naDole. The thresholds differ: positive needs more than
            // 0.8 and negative less than -0.6, so vertical 0.7 is ignored while -0.7 triggers
            // naGore.
            if (Moga_Input.GetAxis(controllerVertical) > 0.8f) 
            {
                poceoAnalog = true;
                // Skips the move when the matching D-pad direction is already held, but
                // poceoAnalog is still latched.
                if (!(poceoDole)) 
                {
                    naDole();
                }
            } 
            else if (Moga_Input.GetAxis(controllerVertical) < -0.6f) 
            {
                poceoAnalog = true;
                if (!(poceoGore)) 
                {
                    naGore();
                }
            } 
            else if (Moga_Input.GetAxis(controllerHorizontal) > 0.8f) 
            {
                poceoAnalog = true;
                if (!(poceoDesno)) 
                {
                    naDesno();
                }
            } 
            else if (Moga_Input.GetAxis(controllerHorizontal) < -0.6f) 
            {
                poceoAnalog = true;
                if (!(poceoLevo)) 
                {
                    naLevo();
                }
            }
        }
    }

    /// <summary>
    /// Keeps the screen awake, clears moga so Update treats any connected pad as newly connected,
    /// and resets timeScale to 1.
    /// </summary>
    void Awake()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        moga = false;
        Time.timeScale = 1;
        
        if (PrviGame) 
        {
            PrviGame = false;
            Moga_Input.RegisterMogaController();
        }
        
        // The object name must match exactly for the lookup to succeed.
        mogaControllerObject = GameObject.Find(@"MogaControllerManager");
        if (mogaControllerObject != null)
        {
            mogaControllerManager = mogaControllerObject.GetComponent<Moga_ControllerManager>();
            if (mogaControllerManager != null)
            {
                // Only the player-one bindings are copied.
                controllerHorizontal = mogaControllerManager.p1AxisHorizontal;
                controllerVertical = mogaControllerManager.p1AxisVertical;
                controllerLookHorizontal = mogaControllerManager.p1AxisLookHorizontal;
                controllerLookVertical = mogaControllerManager.p1AxisLookVertical;
                controllerL2 = mogaControllerManager.p1AxisL2;
                controllerR2 = mogaControllerManager.p1AxisR2;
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
                selectButtonKeyCode = mogaControllerManager.p1ButtonSelect;
                startButtonKeyCode = mogaControllerManager.p1ButtonStart;
                l3ButtonKeyCode = mogaControllerManager.p1ButtonL3;
                r3ButtonKeyCode = mogaControllerManager.p1ButtonR3;
				l2ButtonKeyCode = mogaControllerManager.p1ButtonL2;
				r2ButtonKeyCode = mogaControllerManager.p1ButtonR2;
            }
        }
    }
}
