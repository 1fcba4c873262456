using UnityEngine;

public class PreloaderScena : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		Resources.UnloadUnusedAssets ();
		// Survives the level change so the asynchronous load started below is not cut off.
		DontDestroyOnLoad (gameObject);
		Application.LoadLevelAsync("Glavna2");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
