using UnityEngine;
using System.Collections;

/// <summary>
/// Makes this object follow Igrac horizontally inside a fixed world span, and places the HUD button
/// groups at start. Start computes the bounds from the screen aspect and resets the static ziiivje
/// flag, which PozadinaParalax also reads. PodesiHud pins the groups to the screen edges, restores
/// saved child positions, and after one second hides Vrata and sends ObustaviReklame.
/// </summary>
public class Prati : MonoBehaviour
{
    public GameObject Vrata;
    public GameObject HealthCeo;
	public GameObject DugmiciSveDesno;
	public GameObject DugmiciSveLevo;
    public GameObject ExperienceCeo;
    public GameObject MunicijaCeo;
    public static bool ziiivje = true;
    public GameObject Igrac;
    private float granicaLevo;
    private float granicaDesno;
    public float razdaljina=5f;

	// Use this for initialization
	void Start () {
		StartCoroutine (PodesiHud ());
        float cameraHeight = 20f;
        // Assumes a visible height of 20 units; 1920x1080 gives a width of 35.56, so the bounds
        // are -86.22 and 86.22.
        float cameraWidth = cameraHeight * ((float)Screen.width / (float)Screen.height);
        granicaLevo = -104 + cameraWidth / 2;
        granicaDesno = 104 - cameraWidth / 2;
        // Static, so it keeps its value across scene loads unless reset here.
        ziiivje = true;
	}

    IEnumerator PodesiHud()
    {
		DugmiciSveLevo.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).x, DugmiciSveLevo.transform.position.y, DugmiciSveLevo.transform.position.z);
		DugmiciSveDesno.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x, DugmiciSveDesno.transform.position.y, DugmiciSveDesno.transform.position.z);
		// Each HUD button takes the position saved for it in the HUD editor (PodesavanjeDugmica).
		foreach (GameObject grupa in new GameObject[] { DugmiciSveLevo, DugmiciSveDesno })
			for (int i = 0; i < grupa.transform.childCount; i++)
			{
				Transform dugme = grupa.transform.GetChild(i);
				// Visina is read only when Sirina exists, and a missing Visina reads as 0.
				if (PlayerPrefs.HasKey("Sirina" + dugme.name))
					dugme.localPosition = new Vector3(PlayerPrefs.GetFloat("Sirina" + dugme.name), PlayerPrefs.GetFloat("Visina" + dugme.name), dugme.localPosition.z);
			}
		yield return new WaitForSeconds (1);
        Vrata.SetActive(false);
			GameObject.Find("Komunikacija").SendMessage("ObustaviReklame");
    }
	
	// Update is called once per frame
	void Update () {

        if (ziiivje)
        {
            // A quaternion y of exactly 0 puts the target razdaljina to the right of Igrac, any
            // other value to the left; a Lerp of 0.2 closes a fifth of the gap each frame.
            if (Igrac.transform.rotation.y == 0)
            {
                gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, new Vector3(Mathf.Clamp(Igrac.transform.position.x +razdaljina, granicaLevo, granicaDesno), gameObject.transform.position.y, gameObject.transform.position.z),.2f);
            }
            else
            {
                gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, new Vector3(Mathf.Clamp(Igrac.transform.position.x - razdaljina, granicaLevo, granicaDesno), gameObject.transform.position.y, gameObject.transform.position.z), .2f);
            }
        }
	}

    public void Tresiiiii()
    {
        gameObject.transform.parent.transform.animation.Play("ShakeCam");
    }
}
