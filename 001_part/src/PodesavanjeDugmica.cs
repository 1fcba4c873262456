using UnityEngine;

/// <summary>
/// Lets the player drag on-screen controls and saves their local positions under "Sirina"/"Visina"
/// plus the object name.
/// </summary>
public class PodesavanjeDugmica : MonoBehaviour
{
	//vraca koji je btn pogodjen
	private string rez;
	
	// Jel je pomeraj dugmica
	private bool Pomeraj;
	
	// dete koje relocationem
	public Transform Deo;
	private Vector3 StartnaPozicija;
	private Vector3 StartnaMish;
	
	
	
	//tako radi!!
	private Vector3 TrenutnaPozicija;
	private Vector3 NovaTrenutnaPozicija;
	
	// cisto za sacuvati promene
	private string pomerajSta = string.Empty;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		if(Input.GetMouseButtonDown(0) )
		{
			rez = RaycastFunct(Input.mousePosition);
			
			// OK and the pause button never move; OK writes the PlayerPrefs and closes the editor.
			if(rez != string.Empty && rez != "OK" && rez != "PauzaDugme6")
			{
				pomerajSta = rez;
				
				Deo = GameObject.Find(rez).transform;
				
				StartnaPozicija = Deo.position;
				
				StartnaMish = Input.mousePosition;
				
				Debug.Log(rez);
				
				Pomeraj = true;
				
				Debug.Log(Camera.main.ScreenToWorldPoint(Input.mousePosition));
			}
			else if(rez == "OK")
			{
				//cuva promenjive
				PlayerPrefs.Save();
				// play goes on, as after the pause menu's Resume
				GameObject.Find("SoundHolder").SendMessage("StartRandom");
				Time.timeScale = 1;
				MogaGlavnaScena.MogaAktivanEkran = -1;
				gameObject.SetActive(false);
			}
		}
		
		if(Pomeraj)
		{
			TrenutnaPozicija = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			// The button's height is held between -9 and 8 world units and its z fixed at -49 so
			// it stays in front of the camera.
			NovaTrenutnaPozicija = new Vector3(TrenutnaPozicija.x, Mathf.Clamp(TrenutnaPozicija.y,-9,8),-49);
		 
		  // Each frame moves at most 0.5 units, so fast drags lag behind the finger instead of
		  // jumping.
		  Deo.position = Vector3.MoveTowards(Deo.position, NovaTrenutnaPozicija, 0.5f);
		}
		
		//kada pusti dugme zove se funkcija da zauvek odrzi pomeraj
		if (Input.GetMouseButtonUp(0)  ) 
		{
			Debug.Log(NovaTrenutnaPozicija);
			//ovde snimi nove pozicije u promenjive
			
			// zavrsi sa pomerajem
			Pomeraj = false;
		  	
			// This runs on every release, even with no drag; pomerajSta and Deo keep the last
			// button, so its position is saved again.
			PlayerPrefs.SetFloat("Sirina" + pomerajSta ,Deo.localPosition.x );
		  	PlayerPrefs.SetFloat("Visina" + pomerajSta ,Deo.localPosition.y );
		}
	}
	
	private string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(ray, out hit, 70f))
		{
			Transform objectHit = hit.transform;
			return objectHit.name;
		}
		return string.Empty;
	}
	
	private void AnimateButton(GameObject btn, int Onoff)
	{
	}
}
