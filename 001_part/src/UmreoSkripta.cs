using UnityEngine;

/// <summary>
/// The death screen ("UmreoEkran"). PotvrdjenaSmrt is true once the player has given up the
/// level, and chooses the failed-level path in HighscoreEkran and FacebookLike; PomerajBrusa
/// clears it when a level starts. The game stands still while the screen shows. Its sub-dialogs,
/// children whose scripts forward the gamepad's choice here, are the continue menu (index 2,
/// where it opens), the offer to watch a video (3), the offline notice (4) and the no-video
/// notice (5). Continue and watching ask Komunikacija for a revive (Ozivi 1: AdColony first);
/// Kupio closes the screen and play goes on with full energy (MonsteriSvi, the shooting object),
/// OtkazaoKupovinu offers the video again. Ending the game confirms the death, ends the level and
/// opens the score screen.
/// </summary>
public class UmreoSkripta : MonoBehaviour {

	public static bool PotvrdjenaSmrt;

	public GameObject ZvukGame;
	public GameObject ContinueEkran, GledajVideoEkran, NijeOnlineEkran, NemaOglasaEkran;
	public GameObject HighscoreEkran, MonsteriSvi;

	GameObject KomunikacijaGame;
	string rez = string.Empty;

	void OnEnable()
	{
		transform.position = new Vector3(Camera.main.transform.position.x, transform.position.y, transform.position.z);
		KomunikacijaGame = GameObject.Find("Komunikacija");
		Time.timeScale = 0;
		Prikazi(ContinueEkran);
	}

	/// <summary>
	/// Shows one sub-dialog; its OnEnable takes the gamepad's screen index.
	/// </summary>
	void Prikazi(GameObject ekran)
	{
		ContinueEkran.SetActive(false);
		GledajVideoEkran.SetActive(false);
		NijeOnlineEkran.SetActive(false);
		NemaOglasaEkran.SetActive(false);
		ekran.SetActive(true);
	}

	void Update ()
	{
		// Back closes the offer or a notice, as B does on the gamepad; the continue menu ignores it.
		if(Input.GetKeyUp(KeyCode.Escape) && !ContinueEkran.activeSelf)
			Prikazi(ContinueEkran);

		if(Input.GetMouseButtonDown(0))
		{
			rez = Dugmici.RaycastFunct(Input.mousePosition);
			if(rez.StartsWith("Umro"))
				Dugmici.AnimateButton(GameObject.Find(rez), 1, ZvukGame);
		}
		else if(Input.GetMouseButtonUp(0) && rez.StartsWith("Umro"))
		{
			Dugmici.AnimateButton(GameObject.Find(rez), 2, ZvukGame);
			if(rez == Dugmici.RaycastFunct(Input.mousePosition))
			{
				if(rez == "UmroContinueDugme")
					MogaContinue();
				else if(rez == "UmroEndGameDugme")
					MogaEndGame();
				else if(rez == "UmroGledajVideoDugme")
					MogaGledajVideoDaDobijesZivot();
				else if(rez == "UmroNeGledajVideoDugme")
					MogaNeGledajVideo();
				else if(rez == "UmroOkNijeOnlineDugme")
					MogaOkNijeOnline();
				else if(rez == "UmroOkNemaOglasaDugme")
					MogaOkNemaVideoOglasa();
			}
			rez = string.Empty;
		}
	}

	public void Kupio()
	{
		Time.timeScale = 1;
		MogaGlavnaScena.MogaAktivanEkran = -1;
		MonsteriSvi.SendMessage("Ozivljen");
		gameObject.SetActive(false);
	}

	public void OtkazaoKupovinu()
	{
		Prikazi(GledajVideoEkran);
	}

	public void NijeOnline()
	{
		Prikazi(NijeOnlineEkran);
	}

	public void NemaOglase()
	{
		Prikazi(NemaOglasaEkran);
	}

	void MogaContinue()
	{
		KomunikacijaGame.SendMessage("Ozivi", 1);
	}

	void MogaEndGame()
	{
		PotvrdjenaSmrt = true;
		MonsteriSvi.SendMessage("KrajNivoa");
		gameObject.SetActive(false);
		HighscoreEkran.SetActive(true);
	}

	void MogaGledajVideoDaDobijesZivot()
	{
		KomunikacijaGame.SendMessage("Ozivi", 1);
	}

	void MogaNeGledajVideo()
	{
		Prikazi(ContinueEkran);
	}

	void MogaOkNijeOnline()
	{
		Prikazi(ContinueEkran);
	}

	void MogaOkNemaVideoOglasa()
	{
		Prikazi(ContinueEkran);
	}
}
