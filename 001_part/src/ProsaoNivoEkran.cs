using UnityEngine;

/// <summary>
/// The level-passed screen, index 6 in MogaGlavnaScena.MogaEkrani (its child ProsaoNivoEkranMoga
/// sends the gamepad's choice here). Passing level N makes level N+1 playable: "OtkljucanoDo"
/// (zero-based, 11 is the last level) becomes at least N. When that first lifts it above 5, the
/// second character is free (Ekran3's rule): unless he was bought, the OtkljucanStiven notice
/// shows first and the buttons wait for its ZavrsenoStiven. Levels goes back to level select;
/// restart and continue (the next level) go through the pre-level screen.
/// </summary>
public class ProsaoNivoEkran : MonoBehaviour {

	public GameObject ZvukGame;
	public GameObject OtkljucanStivenEkran;

	string rez = string.Empty;
	bool cekaStivena;

	void OnEnable()
	{
		transform.position = new Vector3(Camera.main.transform.position.x, transform.position.y, transform.position.z);
		MogaGlavnaScena.MogaAktivanEkran = 6;
		int nivo = PlayerPrefs.GetInt("nivo");
		int otkljucano = PlayerPrefs.GetInt("OtkljucanoDo");
		if(otkljucano < Mathf.Clamp(nivo, 0, 11))
		{
			PlayerPrefs.SetInt("OtkljucanoDo", Mathf.Clamp(nivo, 0, 11));
			PlayerPrefs.Save();
			if(otkljucano <= 5 && nivo > 5 && !PlayerPrefs.HasKey("StivenKupljen"))
			{
				cekaStivena = true;
				OtkljucanStivenEkran.SetActive(true);
			}
		}
	}

	void ZavrsenoStiven()
	{
		cekaStivena = false;
		MogaGlavnaScena.MogaAktivanEkran = 6;
	}

	void Update ()
	{
		if(cekaStivena)
			return;
		if(Input.GetMouseButtonDown(0))
		{
			rez = Dugmici.RaycastFunct(Input.mousePosition);
			if(rez.StartsWith("Prosao"))
				Dugmici.AnimateButton(GameObject.Find(rez), 1, ZvukGame);
		}
		else if(Input.GetMouseButtonUp(0) && rez.StartsWith("Prosao"))
		{
			Dugmici.AnimateButton(GameObject.Find(rez), 2, ZvukGame);
			if(rez == Dugmici.RaycastFunct(Input.mousePosition))
			{
				if(rez == "ProsaoLevelsDugme")
					MogaLevelsProsaoNivo();
				else if(rez == "ProsaoRestartDugme")
					MogaRestartProsaoNivo();
				else if(rez == "ProsaoContinueDugme")
					MogaContinueProsaoNivo();
			}
			rez = string.Empty;
		}
	}

	void MogaLevelsProsaoNivo()
	{
		GlavnaPrviMeni.UcitajSta = 2;
		Application.LoadLevel(2);
	}

	void MogaRestartProsaoNivo()
	{
		GlavnaPrviMeni.UcitajSta = 3;
		Application.LoadLevel(2);
	}

	void MogaContinueProsaoNivo()
	{
		PlayerPrefs.SetInt("nivo", PlayerPrefs.GetInt("nivo") + 1);
		PlayerPrefs.Save();
		MogaRestartProsaoNivo();
	}
}
