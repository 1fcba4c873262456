using UnityEngine;
using System.Collections;

/// <summary>
/// Lives timer of the main menu (Komunikacija.TimeGame). Once the refill moment that PauseMenu
/// saves at 0 lives has passed, it grants one life as Komunikacija.KupioZivote does and shows it.
/// </summary>
public class TajmerZivota : MonoBehaviour {

	public TextMesh[] ZivotiSrce; //brojaci zivota na Ekran1, Ekran2 i Ekran4

	void Start()
	{
		StartCoroutine(ProveravajVreme());
	}

	//proverava svake sekunde da li je stiglo vreme za sledeci zivot
	IEnumerator ProveravajVreme()
	{
		while(true)
		{
			if(PlayerPrefs.HasKey("godina"))
			{
				System.DateTime SledeciZivot = new System.DateTime(PlayerPrefs.GetInt("godina"), PlayerPrefs.GetInt("mesec"), PlayerPrefs.GetInt("dan"),
					PlayerPrefs.GetInt("sat"), PlayerPrefs.GetInt("minut"), PlayerPrefs.GetInt("sekunda"));
				if(System.DateTime.Now >= SledeciZivot)
				{
					// The moment is deleted, so its life is granted only once.
					foreach(string kljuc in new string[]{"godina", "mesec", "dan", "sat", "minut", "sekunda"})
						PlayerPrefs.DeleteKey(kljuc);
					PlayerPrefs.SetInt("BrojZivota", PlayerPrefs.GetInt("BrojZivota") + 1);
					RefreshujZivote();
				}
			}
			yield return new WaitForSeconds(1);
		}
	}

	void RefreshujZivote()
	{
		for(int i = 0; i < ZivotiSrce.Length; i++)
			ZivotiSrce[i].text = PlayerPrefs.GetInt("BrojZivota").ToString();
	}
}
