/*
 * Plays an intro strip as a sequence of animations on Slike. The strip advances through taps on
 * the "Ostalo" object or through MogaSledeci, and it goes to level 2 through the skip button,
 * MogaSkip or reaching the end. Taps work as press and release: the press stores the hit name in
 * rez and animates the button, and the release acts only when it hits the same object.
 */
using UnityEngine;
using System.Collections;

public class KameraStrip : MonoBehaviour
{
	string rez = string.Empty;
	
	public GameObject Slike;
	public GameObject tekst1;
	public GameObject SkipDugme;

	/// <summary>
	/// Number of the strip panel being shown; it starts at 1 and only PustiAnimaciju raises it.
	/// </summary>
	int stanje = 1;
	// Use this for initialization
	void Start ()
	{
		SkipDugme.renderer.material.color = new Color (1, 1, 1, 0.6f);
		// Places the skip button 1.2 world units right of the screen's left edge and the text 24
		// units past the right edge.
		SkipDugme.transform.parent.gameObject.transform.position = new Vector3 (Camera.main.ScreenToWorldPoint (new Vector3 (0, 0, 0)).x + 1.2f, 6.45f, -20);
		tekst1.transform.localPosition = new Vector3 (Camera.main.ScreenToWorldPoint (new Vector3 (Screen.width, 0, 0)).x + 24, -1.38f, 10);
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonDown(0))
		{
			rez = RaycastFunct(Input.mousePosition);
			if(rez != string.Empty)
			{
				AnimateButton(GameObject.Find(rez), 1);
			}
		}
		else if (Input.GetMouseButtonUp(0))
		{
			if(rez != string.Empty)
			{
				AnimateButton(GameObject.Find(rez), 2);
				string rez2 = RaycastFunct(Input.mousePosition);
				if(rez == rez2)
				{
					if(rez2 == "DugmeSkip")
					{
						SkipDugme.renderer.material.color = new Color (1, 1, 1, 1);
						Application.LoadLevel(2);
					}
					else if(rez2 == "Ostalo")
					{
						PustiAnimaciju();
						tekst1.SetActive(false);
					}
				}
			}
		}
	}

	/// <summary>
	/// Successive advances play Anim2 through Anim8. The advance that reaches 9 stops the animation
	/// and loads level 2; for example, from stanje 8 the next tap gives 9 and ends the strip.
	/// </summary>
	void PustiAnimaciju()
	{
		stanje ++;
		if (stanje < 9)
		{
			Slike.animation.Play("Anim"+stanje.ToString());
		}
		else
		{
			Slike.animation.Stop ();
			Application.LoadLevel (2);
		}
	}
	
	/// <summary>
	/// Onoff 1 plays DugmeScaleUp forward, and 2 plays it backward from its end so the button
	/// shrinks back. Only objects whose name contains "Dugme" animate.
	/// </summary>
	void AnimateButton (GameObject btn, int Onoff)
	{
		if (Onoff == 1)
		{
			if (btn.name.Contains("Dugme"))
			{
				btn.animation["DugmeScaleUp"].speed = 1;
				btn.animation.Play ("DugmeScaleUp");
			}
		}
		if (Onoff == 2)
		{
			if (btn.name.Contains("Dugme"))
			{
				btn.animation["DugmeScaleUp"].speed = -1;
				btn.animation["DugmeScaleUp"].normalizedTime = 1;
				btn.animation.Play ("DugmeScaleUp");
			}
		}
	}

	string RaycastFunct(Vector3 tach)
	{
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward*4.71f);
   		RaycastHit hit;
    	if (Physics.Raycast(ray, out hit, 30))
		{
        	return hit.transform.name;	
		}
		return string.Empty;
	}
	
	public void PromeniNesto()
	{
		StartCoroutine("Nesto");
	}
	
	/// <summary>
	/// Waits one second before playing the KameraStrip animation on this object.
	/// </summary>
	IEnumerator Nesto ()
	{
		yield return new WaitForSeconds (1);
		gameObject.animation.Play ("KameraStrip");
	}
	
	public void MogaSkip ()
	{
		Application.LoadLevel(2);
	}
	
	public void MogaSledeci ()
	{
		PustiAnimaciju();
		tekst1.SetActive(false);
	}
}
