/*
 * Help screen for the Moga controller. When enabled, it records itself as the active screen and
 * loads the MogaPro or Moga texture depending on MogaPrvaScena.mogaPro. A mouse release or an A or
 * B press hides it and shows Ekran1.
 */
using UnityEngine;

public class EkranMogaHelp : MonoBehaviour
{
	public GameObject Ekran1;
	
	void OnEnable ()
	{
		MogaPrvaScena.MogaAktivanEkran = 18;
		if (MogaPrvaScena.mogaPro) // ako je pritisnuo da nastavi sa PRO verzijom
		{
			gameObject.renderer.material.mainTexture = Resources.Load("MogaPro") as Texture;
		}
		else
		{
			gameObject.renderer.material.mainTexture = Resources.Load("Moga") as Texture;
		}
		// Lets Unity release assets that nothing references any more, such as a texture replaced
		// by the line above.
		Resources.UnloadUnusedAssets();
		Debug.Log("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
	}
	
	void naGore ()
	{
    }
	
	void naDole ()
	{
	}
	
	void naLevo ()
	{
	}
	
	void naDesno ()
	{
	}
	
	void ADugmePritisnuto ()
	{
		Ekran1.SetActive (true);
		gameObject.SetActive (false);
	}
	
	void BDugmePritisnuto ()
	{
		Ekran1.SetActive (true);
		gameObject.SetActive (false);
	}
	
	void UkljuciMoga ()
	{
	}
	
	void IskljuciMoga ()
	{
	}
	
	void Update ()
	{
		if (Input.GetMouseButtonUp(0))
		{
			Ekran1.SetActive (true);
			gameObject.SetActive (false);
		}
	}
	
    /// <summary>
    /// Casts up to 70 units from the main camera through the screen point and returns the name of
    /// the hit object, or an empty string when nothing is hit.
    /// </summary>
    string RaycastFunct(Vector3 tach)
	{
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward*4.71f);
   		RaycastHit hit;
    	if (Physics.Raycast(ray, out hit, 70))
		{
        	return hit.transform.name;	
		}
		return string.Empty;
	}
}
