using UnityEngine;

/// <summary>
/// The game scene's sounds, on "SoundHolder". PustiZvuk(n) plays Zvuci[n-1] (1 is the button
/// click) while "Sounds" is 1. The background music is one of Muzika, picked at random by
/// StartRandom; at start its volume follows "Music". IskljuciPozadinsku mutes it for a video or
/// the Music toggle and UkljuciPozadinsku gives back the volume it had, so music that was off
/// stays off after a video.
/// </summary>
public class ZvuciGlavnaScena : MonoBehaviour {

	public AudioSource[] Zvuci;
	public AudioSource[] Muzika;

	private AudioSource trenutna;
	private float volumeMuzike;
	private float volumePreGasenja = 1f;

	void Start () {
		PostaviVolume(PlayerPrefs.GetInt("Music") == 1 ? 1f : 0f);
		StartRandom();
	}

	public void PustiZvuk(int broj) {
		if(PlayerPrefs.GetInt("Sounds") == 1)
			Zvuci[broj - 1].Play();
	}

	public void StartRandom() {
		CancelRandom();
		trenutna = Muzika[Random.Range(0, Muzika.Length)];
		trenutna.Play();
	}

	public void CancelRandom() {
		if(trenutna != null)
			trenutna.Stop();
	}

	public void IskljuciPozadinsku() {
		volumePreGasenja = volumeMuzike;
		PostaviVolume(0f);
	}

	public void UkljuciPozadinsku() {
		PostaviVolume(volumePreGasenja);
		volumePreGasenja = 1f;
	}

	void PostaviVolume(float volume) {
		volumeMuzike = volume;
		for(int i = 0; i < Muzika.Length; i++)
			Muzika[i].volume = volume;
	}
}
