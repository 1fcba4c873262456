/*
 * Shows a no-more-lives panel over MogaPrvaScena. It remembers which screen id was active when it
 * opened and restores that id when it closes by Escape, the close button or MogaBack. The
 * ask-friends and get-more buttons, and MogaGetMore, pass requests to the Komunikacija object
 * without closing the panel. Buttons use a press-and-release raycast check with no click sound.
 */
using UnityEngine;
using System.Collections;

public class NoMoreLivesEkran : MonoBehaviour {

	public GameObject KomunikacijaGame;
	/// <summary>
	/// Screen id saved in OnEnable; every close path writes it back before deactivating.
	/// </summary>
	int temp;
	void OnEnable()
	{
		temp = MogaPrvaScena.MogaAktivanEkran;
		MogaPrvaScena.MogaAktivanEkran = 17;
		Debug.Log("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
	}
	void Start ()
	{
		KomunikacijaGame = GameObject.Find("Komunikacija");
	}
	
	string rez;
	
	void Update ()
	{
		// Escape closes the panel the same way as the close button.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			MogaPrvaScena.MogaAktivanEkran = temp;
			Debug.Log("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
			this.gameObject.SetActive(false);
		}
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
			AnimateButton(GameObject.Find(rez),2);
			string  now = RaycastFunct(Input.mousePosition);
			// The action fires only if the release lands on the same object as the press.
			if(rez == now)
			{
				if(now == "AskFriendsDugme")
				{
					StartCoroutine(AskFriends());			
				}
				if(now=="GetMoreDugme")
				{
					StartCoroutine(GetMore());			
				}
				if(now=="xDugme")
				{
					MogaPrvaScena.MogaAktivanEkran = temp;
					Debug.Log("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
					this.gameObject.SetActive(false);
				}
				
			
			}		
		}
	}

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
	private void AnimateButton(GameObject btn,int Onoff)
	{
		if (btn.name != "Zatamni")
		{
			if (Onoff == 1)
			{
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
	/// Each request coroutine sends its message immediately and yields one frame, leaving the panel
	/// open.
	/// </summary>
	IEnumerator AskFriends()
	{
		
		
		KomunikacijaGame.SendMessage("AskFriends");
		yield return null;	
	}
	IEnumerator GetMore()
	{
		// GetMore is sent with the argument 1.
		KomunikacijaGame.SendMessage("GetMore",1);
		yield return null;	
	}
	void MogaGetMore()
	{
		StartCoroutine(GetMore());
	}
	void MogaBack()
	{
		
			MogaPrvaScena.MogaAktivanEkran = temp;
			Debug.Log("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
			this.gameObject.SetActive(false);
	}

}
