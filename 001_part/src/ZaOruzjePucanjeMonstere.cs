using UnityEngine;

/// <summary>
/// The player's weapons and boosters. Weapon 1 (normal) never runs out; weapons 2 to 10 fire
/// while they have ammo. A shot hits the nearest enemy in front of the player among this object's
/// children. Booster 1 is heal, 2 the shield and 3 the swords (attack); each use spends one from
/// PlayerPrefs "booster1", "booster2" and "booster3". On a phone the HUD buttons act on the frame a
/// finger lands on them. A weapon crate (PovecajAmmo, type 1 to 10) gives that weapon ammo and
/// puts it in hand. In the tutorial (Tutorijal to ZavrsenTutorijal) its enemies are children
/// here; when the last one is shot, UbijeniM goes to the tutorial.
/// </summary>
public class ZaOruzjePucanjeMonstere : MonoBehaviour {

	public static bool telefon;
	public GameObject Igrac;
	public MenjanjeOruzjaHud OruzjaHud;
	public Transform DugmePucaj, DugmeMenjajOruzja, DugmeBoosterHeal, DugmeBoosterStit, DugmeBoosterMacevi;
	public GameObject TutorijalObjekat;

	private int[] municija = new int[11];
	private int trenutnoOruzje = 1;
	private int municijaPoKutiji = 10;
	private bool tutorijal, imaNeprijatelja;

	void Start () {
		telefon = Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
	}

	void Update () {
		for(int i = 0; i < Input.touchCount; i++)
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
	}

	public void Tutorijal() {
		tutorijal = true;
	}

	public void ZavrsenTutorijal() {
		tutorijal = false;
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
			Destroy(meta.gameObject);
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
		IskoristiBooster("booster1");
	}

	public void MogaBoosterStit() {
		IskoristiBooster("booster2");
	}

	public void MogaBoosterAttack() {
		IskoristiBooster("booster3");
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
