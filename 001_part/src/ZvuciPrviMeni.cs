using UnityEngine;

/// <summary>
/// The main menu's sounds: 1 button, 2 locked level (Ekran2), 3 door before a level (Ekran4).
/// Zvuci is read from "Sounds" at start (missing means on) and set by the Sounds toggle in Settings.
/// </summary>
public class ZvuciPrviMeni : MonoBehaviour {

	public static bool Zvuci = true;
	public AudioSource[] Izvori; //0 - dugme, 1 - zakljucan nivo, 2 - vrata

	void Awake()
	{
		Zvuci = !PlayerPrefs.HasKey("Sounds") || PlayerPrefs.GetInt("Sounds") == 1;
	}

	void PustiZvuk(int koji)
	{
		if(Zvuci) Izvori[koji-1].Play();
	}
}
