using UnityEngine;

/// <summary>
/// Moves the player ("Brus") left and right. The gamepad holds a direction through MogaLevo and
/// MogaDesno every frame and lets go with krajMogaLevo and krajMogaDesno. Facing: rotation.y 0
/// looks to +x, as TutorialSkripta and Prati read it.
/// </summary>
public class PomerajBrusa : MonoBehaviour {

	public static bool vibracija;
	public float brzina = 8f;

	private int smer; // -1 levo, 1 desno, 0 stoji

	void Start () {
		vibracija = PlayerPrefs.GetInt("Vibration") == 1;
	}

	void Update () {
		if(smer != 0)
			transform.position = transform.position + new Vector3(smer * brzina * Time.deltaTime, 0f, 0f);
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
}
