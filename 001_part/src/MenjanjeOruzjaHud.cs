using UnityEngine;

public class MenjanjeOruzjaHud : MonoBehaviour {

	public GameObject[] OruzjaHUD;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Shows only the HUD entry whose index equals p; any other p, including a negative one, hides
	/// them all.
	/// </summary>
	public void PromeniKutiju(int p) {
		for (int i = 0; i < OruzjaHUD.Length; i++) {
			if(p == i)
				OruzjaHUD[i].SetActive(true);
			else
				OruzjaHUD[i].SetActive(false);
		}
	}
}
