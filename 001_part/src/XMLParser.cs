using UnityEngine;
using System.Xml;

/// <summary>
/// Localiser: writes the texts that other scripts read from PlayerPrefs (the sign-in texts that
/// Settings shows) for the chosen language, from Resources/Jezici.xml.
/// </summary>
public class XMLParser : MonoBehaviour {

	void Start()
	{
		// With no language stored the system's is asked for; it is stored when the activity answers
		// (Komunikacija.JezikIzSistemaJe), so English is used until then.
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
		foreach(XmlNode tekst in tekstovi.ChildNodes)
			PlayerPrefs.SetString(tekst.Name, tekst.InnerText);
	}
}
