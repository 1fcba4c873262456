using UnityEngine;

/// <summary>
/// Moves the player ("Brus") left and right. The gamepad holds a direction through MogaLevo and
/// MogaDesno every frame and lets go with krajMogaLevo and krajMogaDesno; on a phone he walks
/// while a finger is on DugmeLevo or DugmeDesno and the game runs. Facing: rotation.y 0 looks to +x, as
/// TutorialSkripta and Prati read it. In the tutorial he may step only a little from where he
/// starts until the weapon crate appears (DozvoliMaloDaljeDaIde), then as far as the crate;
/// ZavrsenTutorijal lifts the limits.
/// </summary>
public class PomerajBrusa : MonoBehaviour {

	public static bool vibracija;
	public float brzina = 8f;
	public Transform DugmeLevo, DugmeDesno;

	private int smer; // -1 levo, 1 desno, 0 stoji
	private bool tutorijal = true;
	private float granicaLevo, granicaDesno;

	void Awake () {
		granicaLevo = transform.position.x - 1f;
		granicaDesno = transform.position.x + 1f;
	}

	void Start () {
		vibracija = PlayerPrefs.GetInt("Vibration") == 1;
		// A new level: no death is confirmed yet.
		UmreoSkripta.PotvrdjenaSmrt = false;
	}

	void Update () {
		int pravac = smer;
		for(int i = 0; i < Input.touchCount && Time.timeScale > 0.1f; i++)
		{
			RaycastHit hit;
			if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.GetTouch(i).position), out hit))
			{
				if(hit.transform == DugmeLevo)
					pravac = -1;
				else if(hit.transform == DugmeDesno)
					pravac = 1;
			}
		}
		if(pravac == -1)
			transform.rotation = new Quaternion(0f, 1f, 0f, 0f);
		else if(pravac == 1)
			transform.rotation = Quaternion.identity;
		if(pravac != 0)
		{
			float x = transform.position.x + pravac * brzina * Time.deltaTime;
			if(tutorijal)
				x = Mathf.Clamp(x, granicaLevo, granicaDesno);
			transform.position = new Vector3(x, transform.position.y, transform.position.z);
		}
	}

	public void MogaLevo() {
		smer = -1;
		transform.rotation = new Quaternion(0f, 1f, 0f, 0f);
	}

	public void MogaDesno() {
		smer = 1;
		transform.rotation = Quaternion.identity;
	}

	public void krajMogaLevo() {
		if(smer == -1) smer = 0;
	}

	public void krajMogaDesno() {
		if(smer == 1) smer = 0;
	}

	/// <summary>
	/// The crate falls 4 units from the camera on the side the player faces
	/// (TutorialSkripta.NapraviOruzje), so the limit on that side moves out to it.
	/// </summary>
	public void DozvoliMaloDaljeDaIde() {
		float kutija = Camera.main.transform.position.x + (transform.rotation.y == 0 ? 4f : -4f);
		if(kutija < granicaLevo)
			granicaLevo = kutija;
		if(kutija > granicaDesno)
			granicaDesno = kutija;
	}

	public void ZavrsenTutorijal() {
		tutorijal = false;
	}
}
