using UnityEngine;

public class PreloaderKamera : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Memory is freed before the next scene starts loading in the background.
		Resources.UnloadUnusedAssets();
		
		Application.LoadLevelAsync("Glavna2");
	}
	
}
