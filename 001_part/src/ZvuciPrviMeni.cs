using UnityEngine;

/// <summary>
/// The main menu's sounds. Zvuci is set by the Sounds toggle in Settings.
/// </summary>
public class ZvuciPrviMeni : MonoBehaviour {

	public static bool Zvuci = true;
}
