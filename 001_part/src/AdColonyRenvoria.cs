/*
 * Shows rewarded AdColony video ads for six reward zones and reports the outcome to the scene
 * object named "Komunikacija" through SendMessage. Start keeps the object across scene loads,
 * registers the callbacks and configures the SDK with every zone. pustiVideo maps a number to a
 * zone and stores it in trenutnaZona. PlayV4VCAd and OnV4VCResult both read trenutnaZona later to
 * pick which message to send, so the zone must be set before the ad plays.
 */
using UnityEngine;

/// <summary>
/// Adcolony renvoria.
///	Skripta za instanciranje AdColony.
/// </summary>
public class AdColonyRenvoria : MonoBehaviour
{
	/// <summary>
	/// Running sum of reward amounts from successful results; it is only ever added to.
	/// </summary>
	int currency; // stanje
	
	/// <summary>
	/// Zone of the last request, shared between the request and the later result callback, so a new
	/// request made before a result arrives changes which reward message is sent.
	/// </summary>
	string trenutnaZona = string.Empty; // stanje od zone
	string zonaBooster1 = "YOUR_ZONE_ID_BOOSTER_1"; // zona Booster 1	
	string zonaBooster2 = "YOUR_ZONE_ID_BOOSTER_2"; // zona Booster 2	
	string zonaBooster3 = "YOUR_ZONE_ID_BOOSTER_3"; // zona Booster 3	
	string zonaStevan = "YOUR_ZONE_ID_STEVAN"; // zona Stevan	
	string zonaZivoti = "YOUR_ZONE_ID_ZIVOTI"; // zona Zivot	
	string zonaContinue = "YOUR_ZONE_ID_CONTINUE"; // zona Continue
	
	// Use this for initialization
	void Start ()
	{
		// Keeps this component alive across level loads so the callbacks registered in Initialize
		// still have a target.
		DontDestroyOnLoad(gameObject);
		Initialize();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void Initialize()
	{
		// Set AdColony delegates
		AdColony.OnVideoFinished = OnVideoFinished;
		AdColony.OnV4VCResult = OnV4VCResult;
		
		// Callbacks are assigned before configuring, so they are in place for any event raised
		// after setup; all six zone IDs are passed with the app ID.
		AdColony.Configure("version:1.0,store:google", "YOUR_ADCOLONY_APP_ID", new string[] { zonaBooster1, zonaBooster2, zonaBooster3, zonaStevan, zonaZivoti, zonaContinue });
	}
	
	/// <summary>
	/// Numbers 1 to 6 map to booster 1 to 3, Stevan, Zivoti and Continue; any other number keeps
	/// the previous trenutnaZona, e.g. pustiVideo(2) then pustiVideo(9) plays the booster 2 zone
	/// again.
	/// </summary>
	public void pustiVideo (int zona)
	{
		if (zona == 1) {
			trenutnaZona = zonaBooster1;			
		} else if (zona == 2) {
			trenutnaZona = zonaBooster2;			
		} else if (zona == 3) {
			trenutnaZona = zonaBooster3;			
		} else if (zona == 4) {
			trenutnaZona = zonaStevan;			
		} else if (zona == 5) {
			trenutnaZona = zonaZivoti;
		} else if (zona == 6) {
			trenutnaZona = zonaContinue;
		}
		
		PlayV4VCAd(trenutnaZona,false,false);
	}
	
	public void PlayV4VCAd(string zoneID, bool prePopup, bool postPopup)
	{
		// Note: prePopup is deprecated as of version 1.4.2.
		if (AdColony.IsV4VCAvailable(zoneID))
		{
			Debug.Log("Play AdColony V4VC Ad");
			
			// prePopup chooses OfferV4VC over ShowV4VC; postPopup is passed to either call
			// unchanged.
			if (prePopup)
			{
				AdColony.OfferV4VC(postPopup, zoneID);
			}
			else
			{
				AdColony.ShowV4VC(postPopup, zoneID);
			}
		}
		else
		{
			// The fallback compares trenutnaZona, not zoneID, and sends that zone's Kupi, GetMore
			// or Ozivi message with the integer 2 as its argument, stopping at the first match.
			Debug.Log("V4VC Ad Not Available"); // mada je bilo, ipak nije bilo dostupno
			
			if (trenutnaZona == zonaBooster1) {
				GameObject.Find ("Komunikacija").SendMessage ("KupiBooster1", 2);
				return;
			}
			if (trenutnaZona == zonaBooster2) {
				GameObject.Find ("Komunikacija").SendMessage ("KupiBooster2", 2);
				return;
			}
			if (trenutnaZona == zonaBooster3) {
				GameObject.Find ("Komunikacija").SendMessage ("KupiBooster3", 2);
				return;
			}
			if (trenutnaZona == zonaStevan) {
				GameObject.Find ("Komunikacija").SendMessage ("KupiStivena", 2);
				return;
			}
			if (trenutnaZona == zonaZivoti) {
				GameObject.Find ("Komunikacija").SendMessage ("GetMore", 2);
				return;
			}
			if (trenutnaZona == zonaContinue) {
				GameObject.Find ("Komunikacija").SendMessage ("Ozivi", 2);
				return;
			}
		}
	}
	
	void OnVideoFinished()
	{
		Debug.Log("On Video Finished");
	}
	
	/// <summary>
	/// On success, sends the Kupio message for the current zone with an empty string and adds
	/// amount to currency; on failure, sends two messages with no reward.
	/// </summary>
	void OnV4VCResult(bool success, string name, int amount)
	{
		if (success)
		{
			if (trenutnaZona == zonaBooster1) {
				GameObject.Find ("Komunikacija").SendMessage ("KupioBooster1", string.Empty);
			} else if (trenutnaZona == zonaBooster2) {
				GameObject.Find ("Komunikacija").SendMessage ("KupioBooster2", string.Empty);
			} else if (trenutnaZona == zonaBooster3) {
				GameObject.Find ("Komunikacija").SendMessage ("KupioBooster3", string.Empty);
			} else if (trenutnaZona == zonaStevan) {
				GameObject.Find ("Komunikacija").SendMessage ("KupioStivena", string.Empty);
			} else if (trenutnaZona == zonaZivoti) {
				GameObject.Find ("Komunikacija").SendMessage ("KupioZivote", string.Empty);
			} else if (trenutnaZona == zonaContinue) {
				GameObject.Find ("Komunikacija").SendMessage ("KupioContinueV", string.Empty);
			}
			
			Debug.Log("V4VC SUCCESS: name = " + name + ", amount = " + amount);
			
			currency += amount;
		}
		else
		{
			// saljem poruku da se vratio u aktivnost
			GameObject.Find("Komunikacija").SendMessage("VracaSeUAktivnost", string.Empty);
			GameObject.Find("Komunikacija").SendMessage("VratiVolumeMuzike", string.Empty);
			
			Debug.LogWarning("V4VC FAILED!");
		}
	}
}
