/*
 * Shows a prompt with like, decline and close buttons, using a press-then-release raycast check. A
 * press records the name of the object under the pointer and scales that button up. A release
 * scales it back, and it acts only when the pointer is still over the same object. Every button,
 * and the three Moga handlers, hides this prompt and shows one of two follow-up screens chosen by
 * UmreoSkripta.PotvrdjenaSmrt. Liking also messages the Komunikacija object and stores the
 * lajkovano key that HighscoreEkran checks.
 */
using UnityEngine;
using System.Collections;

public class FacebookLike : MonoBehaviour {
	
	public GameObject ZvukGame;
	GameObject KomunikacijaGame;
	public GameObject NijeProsaoEkran;
	public GameObject ProsaoEkran;

	void Start ()
	{
		// Moves the prompt to the main camera's x while keeping its own y and z, so it sits
		// centred horizontally in view.
		this.gameObject.transform.position = new Vector3(Camera.main.transform.position.x,this.gameObject.transform.position.y,this.gameObject.transform.position.z);
		KomunikacijaGame = GameObject.Find("Komunikacija");
		Debug.Log("facebooklike");
	}
	
	/// <summary>
	/// Name of the object hit on the last mouse-down, or empty on a miss; the release step compares
	/// against it.
	/// </summary>
	private string rez;
	
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			rez = RaycastFunct(Input.mousePosition);
			if(rez != string.Empty)
			{
				AnimateButton(GameObject.Find(rez),1);
			
			}
		}
		if(Input.GetMouseButtonUp(0) && rez!=string.Empty)
		{
			Debug.Log(rez);
			AnimateButton(GameObject.Find(rez),2);
			string  now = RaycastFunct(Input.mousePosition);
			// Requiring the same name on press and release lets a drag off the button cancel the
			// action.
			if(rez == now)
			{
				if(now == "LikeDugme")
				{
					StartCoroutine(Facebook());
					// HighscoreEkran.Start tests this key only with HasKey, so the stored value
					// itself is not read there.
					PlayerPrefs.SetString("lajkovano","a");
					if(UmreoSkripta.PotvrdjenaSmrt)
					{
						NijeProsaoEkran.SetActive(true);
					}
					else
					{
						ProsaoEkran.SetActive(true);
					}
					this.gameObject.SetActive(false);
				}
				if(now=="NoTnxDugme")
				{
					if(UmreoSkripta.PotvrdjenaSmrt)
					{
						NijeProsaoEkran.SetActive(true);
					}
					else
					{
						ProsaoEkran.SetActive(true);
					}
					this.gameObject.SetActive(false);
				}			
				if(now=="xDugme")
				{
					if(UmreoSkripta.PotvrdjenaSmrt)
					{
						NijeProsaoEkran.SetActive(true);
					}
					else
					{
						ProsaoEkran.SetActive(true);
					}
					this.gameObject.SetActive(false);
				}
				
			
			}		
		}
	}
	/// <summary>
	/// Casts from the main camera through the pointer and returns the name of the first collider
	/// within 70 units, or an empty string on a miss.
	/// </summary>
	private string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach + new Vector3(0.0f,0.0f,4.71f));
		if(Physics.Raycast(ray,out hit,70))
		{
			return hit.transform.name;
		}
		return string.Empty;
	}
	/// <summary>
	/// Mode 1 plays DugmeScaleUp forward with a click sound; any other mode plays it backward from
	/// its end, so the button shrinks back. An object named Zatamni is left untouched.
	/// </summary>
	private void AnimateButton(GameObject btn,int Onoff)
	{
		if (btn.name != "Zatamni")
		{
			if (Onoff == 1)
			{
					ZvukGame.SendMessage ("PustiZvuk", 1);
					btn.animation["DugmeScaleUp"].speed = 1;
					btn.animation.Play ("DugmeScaleUp");
			}
			else
			{
					btn.animation["DugmeScaleUp"].speed = -1;
					btn.animation["DugmeScaleUp"].normalizedTime = 1;
					btn.animation.Play ("DugmeScaleUp");
		}
		}
	}
	
	/// <summary>
	/// Sends FacebookLike to the Komunikacija object found in Start, then yields one frame.
	/// </summary>
	IEnumerator Facebook()
	{
		KomunikacijaGame.SendMessage("FacebookLike");
		yield return null;	
	}
	void OnEnable()
	{
		// Records this prompt as active screen 10 in the shared MogaGlavnaScena state.
		MogaGlavnaScena.MogaAktivanEkran = 10;
	}
	/// <summary>
	/// Same outcome as the close and decline buttons, without a raycast.
	/// </summary>
	void MogaBack()
	{
		
		if(UmreoSkripta.PotvrdjenaSmrt)
		{
			NijeProsaoEkran.SetActive(true);
		}
		else
		{
			ProsaoEkran.SetActive(true);
		}
		this.gameObject.SetActive(false);
		

	
	}
	void MogaLike()
	{
		StartCoroutine(Facebook());
					PlayerPrefs.SetString("lajkovano","a");
					if(UmreoSkripta.PotvrdjenaSmrt)
					{
						NijeProsaoEkran.SetActive(true);
					}
					else
					{
						ProsaoEkran.SetActive(true);
					}
					this.gameObject.SetActive(false);
		
	}
	void MogaNoTnx()
	{
		
				
		
					if(UmreoSkripta.PotvrdjenaSmrt)
					{
						NijeProsaoEkran.SetActive(true);
					}
					else
					{
						ProsaoEkran.SetActive(true);
					}
					this.gameObject.SetActive(false);
		
	}
}
