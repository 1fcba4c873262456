using UnityEngine;

/// <summary>
/// The player's weapons and boosters. Weapon 1 (normal) never runs out; weapons 2 to 10 fire
/// while they have ammo. A shot hits the nearest enemy in front of the player among this object's
/// children. Booster 1 is heal, 2 the shield and 3 the swords (attack); each use spends one from
/// PlayerPrefs "booster1", "booster2" and "booster3". On a phone the HUD buttons act on the frame a
/// finger lands on them, while the game runs. A weapon crate (PovecajAmmo, type 1 to 10) gives that weapon ammo and
/// puts it in hand. In the tutorial (Tutorijal to ZavrsenTutorijal) its enemies are children
/// here; when the last one is shot, UbijeniM goes to the tutorial. Once the tutorial is over its
/// children walk to the player (brzinaMonstera units a second, scaled time). One that reaches him
/// takes 25 of his 100 energy, unless the shield is up, shakes the camera and is gone; at 0 he is
/// dead and the death screen opens. Each kill adds 100 to the level's score, which KrajNivoa
/// writes when the level ends. The level's start and pass go to Komunikacija's analytics events.
/// </summary>
public class ZaOruzjePucanjeMonstere : MonoBehaviour {

	public static bool telefon;
	public GameObject Igrac;
	public MenjanjeOruzjaHud OruzjaHud;
	public Transform DugmePucaj, DugmeMenjajOruzja, DugmeBoosterHeal, DugmeBoosterStit, DugmeBoosterMacevi;
	public GameObject TutorijalObjekat;
	public GameObject UmreoEkran, HighscoreEkran;
	public float brzinaMonstera = 3f;

	private int[] municija = new int[11];
	private int trenutnoOruzje = 1;
	private int municijaPoKutiji = 10;
	private bool tutorijal, imaNeprijatelja, uIgri;
	private int energija = 100, rezultat;
	private float stitDo;

	void Start () {
		telefon = Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
		GameObject.Find("Komunikacija").SendMessage("FlurryEventPoceoNivo", PlayerPrefs.GetInt("nivo"));
	}

	void Update () {
		for(int i = 0; i < Input.touchCount && Time.timeScale > 0.1f; i++)
		{
			RaycastHit hit;
			if(Input.GetTouch(i).phase == TouchPhase.Began && Physics.Raycast(Camera.main.ScreenPointToRay(Input.GetTouch(i).position), out hit))
			{
				if(hit.transform == DugmePucaj)
					MogaPucaj();
				else if(hit.transform == DugmeMenjajOruzja)
					MogaMenjajOruzje();
				else if(hit.transform == DugmeBoosterHeal)
					MogaBoosterHeal();
				else if(hit.transform == DugmeBoosterStit)
					MogaBoosterStit();
				else if(hit.transform == DugmeBoosterMacevi)
					MogaBoosterAttack();
			}
		}
		if(tutorijal)
		{
			if(transform.childCount > 0)
				imaNeprijatelja = true;
			else if(imaNeprijatelja)
			{
				imaNeprijatelja = false;
				TutorijalObjekat.SendMessage("UbijeniM");
			}
		}
		if(!uIgri || !Prati.ziiivje)
			return;
		float x = Igrac.transform.position.x;
		for(int i = 0; i < transform.childCount && Prati.ziiivje; i++) {
			Transform m = transform.GetChild(i);
			if(!m.gameObject.activeSelf)
				continue;
			m.position = Vector3.MoveTowards(m.position, new Vector3(x, m.position.y, m.position.z), brzinaMonstera * Time.deltaTime);
			if(Mathf.Abs(m.position.x - x) <= 1) {
				m.gameObject.SetActive(false);
				Destroy(m.gameObject);
				Camera.main.SendMessage("Tresiiiii");
				if(Time.time >= stitDo)
					energija -= 25;
				Debug.Log("Monster stigao do igraca, energija: " + energija);
				if(energija <= 0) {
					Prati.ziiivje = false;
					UmreoEkran.SetActive(true);
				}
			}
		}
	}

	public void Tutorijal() {
		tutorijal = true;
	}

	public void ZavrsenTutorijal() {
		tutorijal = false;
		uIgri = true;
	}

	/// <summary>
	/// A revive (UmreoSkripta.Kupio): full energy, and the camera follows again.
	/// </summary>
	public void Ozivljen() {
		energija = 100;
		Prati.ziiivje = true;
	}

	/// <summary>
	/// The spawner has sent all its monsters and none is left: the level is passed.
	/// </summary>
	public void ProsaoNivo() {
		KrajNivoa();
		GameObject.Find("Komunikacija").SendMessage("FlurryEventZavrsioNivo", PlayerPrefs.GetInt("nivo"));
		HighscoreEkran.SetActive(true);
	}

	/// <summary>
	/// The level ends, passed or given up (UmreoSkripta.PotvrdjenaSmrt): the score becomes
	/// "highscore" for the score screen and is published; a pass marks the level with it in
	/// "highscoreNivo"+nivo when it beats the stored one.
	/// </summary>
	public void KrajNivoa() {
		int nivo = PlayerPrefs.GetInt("nivo");
		string kljuc = "highscoreNivo" + nivo;
		PlayerPrefs.SetInt("highscore", rezultat);
		if(!UmreoSkripta.PotvrdjenaSmrt && (!PlayerPrefs.HasKey(kljuc) || rezultat > PlayerPrefs.GetInt(kljuc)))
			PlayerPrefs.SetInt(kljuc, rezultat);
		PlayerPrefs.Save();
		GameObject.Find("Komunikacija").SendMessage("PublishScore", rezultat.ToString());
		Debug.Log("Kraj nivoa " + nivo + (UmreoSkripta.PotvrdjenaSmrt ? ", nije prosao" : ", prosao") + ", rezultat: " + rezultat);
	}

	public void PovecajAmmo(int oruzje) {
		municija[oruzje] += municijaPoKutiji;
		PromeniOruzje(oruzje);
	}

	public void MogaPucaj() {
		if(trenutnoOruzje != 1) {
			municija[trenutnoOruzje]--;
			if(municija[trenutnoOruzje] <= 0)
				PromeniOruzje(1);
		}
		Transform meta = NajblizaMeta();
		if(meta != null)
			Ubij(meta);
	}

	/// <summary>
	/// The next weapon, counting up from the current one, that still has ammo; normal when none.
	/// </summary>
	public void MogaMenjajOruzje() {
		for(int i = 1; i < municija.Length; i++) {
			int sledece = (trenutnoOruzje - 1 + i) % (municija.Length - 1) + 1;
			if(sledece == 1 || municija[sledece] > 0) {
				PromeniOruzje(sledece);
				return;
			}
		}
	}

	public void MogaBoosterHeal() {
		if(IskoristiBooster("booster1"))
			energija = 100;
	}

	public void MogaBoosterStit() {
		if(IskoristiBooster("booster2"))
			stitDo = Time.time + 5;
	}

	/// <summary>
	/// The swords kill every monster within 5 units of the player.
	/// </summary>
	public void MogaBoosterAttack() {
		if(!IskoristiBooster("booster3"))
			return;
		for(int i = 0; i < transform.childCount; i++) {
			Transform m = transform.GetChild(i);
			if(m.gameObject.activeSelf && Mathf.Abs(m.position.x - Igrac.transform.position.x) <= 5)
				Ubij(m);
		}
	}

	void Ubij(Transform monster) {
		monster.gameObject.SetActive(false);
		Destroy(monster.gameObject);
		if(!uIgri)
			return;
		rezultat += 100;
		Debug.Log("Ubijen monster, rezultat: " + rezultat);
	}

	void PromeniOruzje(int oruzje) {
		trenutnoOruzje = oruzje;
		if(OruzjaHud != null)
			OruzjaHud.PromeniKutiju(oruzje - 1);
	}

	bool IskoristiBooster(string kljuc) {
		int broj = PlayerPrefs.GetInt(kljuc);
		if(broj <= 0)
			return false;
		PlayerPrefs.SetInt(kljuc, broj - 1);
		PlayerPrefs.Save();
		Debug.Log("Iskoriscen " + kljuc + ", ostalo: " + (broj - 1));
		return true;
	}

	Transform NajblizaMeta() {
		float x = Igrac.transform.position.x;
		bool desno = Igrac.transform.rotation.y == 0;
		Transform najbliza = null;
		for(int i = 0; i < transform.childCount; i++) {
			Transform t = transform.GetChild(i);
			float d = desno ? t.position.x - x : x - t.position.x;
			if(t.gameObject.activeSelf && d >= 0 && (najbliza == null || d < Mathf.Abs(najbliza.position.x - x)))
				najbliza = t;
		}
		return najbliza;
	}
}
