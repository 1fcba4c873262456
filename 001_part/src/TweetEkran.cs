using UnityEngine;

/// <summary>
/// The tweet prompt, index 11 in MogaGlavnaScena.MogaEkrani (its child TweetMoga sends the
/// gamepad's choice here). Tweeting writes "tvitovano", so HighscoreEkran does not ask again.
/// Every way out goes on to the failed-level screen when the death was confirmed, otherwise to
/// the level-passed screen, as FacebookLike does. RateEkran is the same screen for rating.
/// </summary>
public class TweetEkran : MonoBehaviour {

	public GameObject ZvukGame;
	public GameObject NijeProsaoEkran;
	public GameObject ProsaoEkran;

	GameObject KomunikacijaGame;
	string rez = string.Empty;

	protected virtual string Ime { get { return "Tweet"; } } // poruka Komunikaciji i pocetak imena dugmica
	protected virtual string Kljuc { get { return "tvitovano"; } }
	protected virtual int Indeks { get { return 11; } }

	void OnEnable()
	{
		transform.position = new Vector3(Camera.main.transform.position.x, transform.position.y, transform.position.z);
		KomunikacijaGame = GameObject.Find("Komunikacija");
		MogaGlavnaScena.MogaAktivanEkran = Indeks;
	}

	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			rez = Dugmici.RaycastFunct(Input.mousePosition);
			if(rez.StartsWith(Ime))
				Dugmici.AnimateButton(GameObject.Find(rez), 1, ZvukGame);
		}
		else if(Input.GetMouseButtonUp(0) && rez.StartsWith(Ime))
		{
			Dugmici.AnimateButton(GameObject.Find(rez), 2, ZvukGame);
			if(rez == Dugmici.RaycastFunct(Input.mousePosition))
			{
				if(rez == Ime + "Dugme")
					MogaTweet();
				else if(rez == Ime + "NoTnxDugme")
					MogaNoTnx();
				else if(rez == Ime + "xDugme")
					MogaBack();
			}
			rez = string.Empty;
		}
	}

	protected void MogaTweet()
	{
		KomunikacijaGame.SendMessage(Ime);
		PlayerPrefs.SetString(Kljuc, "a");
		Dalje();
	}

	void MogaNoTnx()
	{
		Dalje();
	}

	void MogaBack()
	{
		Dalje();
	}

	void Dalje()
	{
		if(UmreoSkripta.PotvrdjenaSmrt)
			NijeProsaoEkran.SetActive(true);
		else
			ProsaoEkran.SetActive(true);
		gameObject.SetActive(false);
	}
}
