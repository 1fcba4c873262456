using UnityEngine;

/// <summary>
/// Pause trigger: Escape, a tap released on the same pause button, a resume from the background, or
/// MogaPauza all freeze time and show Dete.
/// </summary>
public class OtvoriPauzu : MonoBehaviour
{
	//vraca koji je btn pogodjen
	private string rez;
	
	//pauza objekat
	public GameObject Dete;
	private bool boolzareklame;
	
	public MogaGlavnaScena mogaglavna;
	
	public static bool boolFaceGPlusTwit = false;
		
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The timeScale check stops Escape from reopening the menu while the game is already
		// frozen by another screen.
		if (Input.GetKeyUp (KeyCode.Escape)  && !Dete.activeInHierarchy && Time.timeScale > 0.1f) 
		{
		  Time.timeScale =  0;
		  //pozicija
		  transform.position = new Vector3(Camera.main.transform.position.x , transform.position.y , transform.position.z);

		  Dete.SetActive(true);
		}	
		
		//zvanje pauze ukoliko se pritisne dugme pauze
		if(Input.GetMouseButtonDown(0))
		{
			//uhvati na koje je Dugme taj nastao
			rez = RaycastFunct(Input.mousePosition);
		}
		else if (Input.GetMouseButtonUp(0))
		{
			if(rez != string.Empty)
			{
				string TrenutniBtn = RaycastFunct(Input.mousePosition);
				// A pause only counts when press and release hit the same object, so a finger
				// dragged off the button cancels it.
				if(rez == TrenutniBtn)
				{
					//proveri sta je rez 
					if (TrenutniBtn == "PauzaDugme6")
					{
						Time.timeScale = 0;
						//pozicija
						transform.position = new Vector3(Camera.main.transform.position.x , transform.position.y , transform.position.z);
						
						Dete.SetActive(true);
					}
				}
			}
		}
	}
	
	//=============
	// animacije za dugmice
	private void AnimateButton(GameObject btn, int Onoff)
	{
		if(btn.name == "PauzaDugme6")
		{
			if(Onoff == 1)
			{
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
	
	// kada se mob kacne pa izadje van aplikacije
	private void OnApplicationPause (bool status)
	{
		// While the tutorial runs on this path, the next resume is swallowed and does not open the
		// pause menu.
		if(MogaGlavnaScena.moga && mogaglavna.tutorial)
		{
			boolFaceGPlusTwit = true;
		}
		if(!status && !boolFaceGPlusTwit)
		{
			if(!status)
			{
				// FB works as a countdown: while above zero each resume uses one step and skips
				// the "Reklame" message.
				if(GlavnaPrviMeni.FB == 0)
				{
					GameObject.Find("Komunikacija").SendMessage("Reklame", "naonresume");
					
				}
				else
				{
					GlavnaPrviMeni.FB--;
				}
			}
			Time.timeScale =  0;
		  //pozicija
		  	transform.position = new Vector3(Camera.main.transform.position.x , transform.position.y , transform.position.z);

		  	Dete.SetActive(true);
		}
		
		else if(!status && boolFaceGPlusTwit)
		{
			boolFaceGPlusTwit = false;	
		}
	}
	
	//==================
	//funkcija koja vraca na koje je dugme prozveo raycast
	private string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		// Both ends of the raycast are limited to 30 units, so buttons farther from the camera are
		// never reported.
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(ray, out hit, 30f))
		{
			Transform objectHit = hit.transform;
			return objectHit.name;
		}
		return string.Empty;
	}
	
	//kada se zove tap na pauzu
	public void MogaPauza()
	{
		  Time.timeScale =  0;
		  //pozicija
		  transform.position = new Vector3(Camera.main.transform.position.x , transform.position.y , transform.position.z);

		  Dete.SetActive(true);
	}
	
}
