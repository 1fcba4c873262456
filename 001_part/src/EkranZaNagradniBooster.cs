using UnityEngine;

/// <summary>
/// Daily reward screen that Ekran4 opens once a day (Ekran4 is moved out of view meanwhile). OK
/// asks for the rewarded video of a booster, close only hides it; every way out calls
/// Ekran4.IzNagradnogEkrana, which puts Ekran4 back.
/// </summary>
public class EkranZaNagradniBooster : MonoBehaviour {

	public Ekran4 CetvrtiEkran;
	GameObject KomunikacijaGame;
	string rez;

	void OnEnable()
	{
		MogaPrvaScena.MogaAktivanEkran = 14;
		Debug.Log("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
		// As Ekran4's booster dialog, it asks whether the phone is online before a video is asked for.
		KomunikacijaGame = GameObject.Find("Komunikacija");
		KomunikacijaGame.SendMessage("ProveriOnline");
	}

	void Update()
	{
		// Ekran4 leaves Escape to this screen while it is open.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			Zatvori();
		}
		else if(Input.GetMouseButtonDown(0))
		{
			rez = RaycastFunct(Input.mousePosition);
		}
		else if(Input.GetMouseButtonUp(0) && rez == RaycastFunct(Input.mousePosition))
		{
			if(rez == "NagradniGledajVideo") GledajVideo();
			if(rez == "NagradniZatvori") Zatvori();
		}
	}

	void Zatvori()
	{
		gameObject.SetActive(false);
		CetvrtiEkran.IzNagradnogEkrana();
	}

	// Closes first, so a dialog that the video request opens (e.g. not online) returns to Ekran4.
	// Which of the three boosters the video pays out is drawn at random.
	void GledajVideo()
	{
		Zatvori();
		KomunikacijaGame.SendMessage("KupiBooster" + Random.Range(1, 4), 1);
	}

	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if(Physics.Raycast(ray, out hit, 30))
		{
			return hit.transform.name;
		}
		return string.Empty;
	}

	void MogaBack()
	{
		Zatvori();
	}

	void MogaOK()
	{
		GledajVideo();
	}
}
