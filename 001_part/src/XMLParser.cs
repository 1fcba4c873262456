using UnityEngine;
using System.Xml;
using ArabicSupport;

/// <summary>
/// Localiser: writes the texts that other scripts read from PlayerPrefs (the sign-in texts that
/// Settings shows) for the chosen language, from Resources/Jezici.xml.
/// </summary>
public class XMLParser : MonoBehaviour {

	void Start()
	{
		// With no language stored the system's is asked for; English is used until the activity
		// answers (Komunikacija.JezikIzSistemaJe), which stores it and localises again.
		if(!PlayerPrefs.HasKey("SetovanJezik") && !PlayerPrefs.HasKey("JezikIzSistemaJe"))
			GameObject.Find("Komunikacija").SendMessage("ProcitajJezikSistema");
		Lokalizuj();
	}

	//izabran jezik, pa jezik sistema, pa engleski
	void Lokalizuj()
	{
		string jezik = "engleski";
		if(PlayerPrefs.HasKey("SetovanJezik")) jezik = PlayerPrefs.GetString("SetovanJezik");
		else if(PlayerPrefs.HasKey("JezikIzSistemaJe")) jezik = PlayerPrefs.GetString("JezikIzSistemaJe");

		XmlDocument xml = new XmlDocument();
		xml.LoadXml((Resources.Load("Jezici") as TextAsset).text);
		// A system language that the file does not list falls back to English, as Settings shows
		// the English flag for it.
		XmlElement tekstovi = xml.DocumentElement[jezik] ?? xml.DocumentElement["engleski"];
		// A TextMesh does not join Arabic letters, so those texts are shaped as Fix3dTextCS does.
		foreach(XmlNode tekst in tekstovi.ChildNodes)
			PlayerPrefs.SetString(tekst.Name, tekstovi.Name == "arapski" ? ArabicFixer.Fix(tekst.InnerText, true, true) : tekst.InnerText);
	}
}
