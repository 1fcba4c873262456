/*
 * Moves a controller highlight between two buttons and sends the chosen action to the parent
 * object: index 0 sends MogaContinue and index 1 sends MogaEndGame. The navigation and highlight
 * calls arrive by SendMessage, under the same names that MogaGlavnaScena sends.
 */
using UnityEngine;

public class ContinueEkranMoga : MonoBehaviour {

	public GameObject[] MogaDugmici;
	/// <summary>
	/// Starts at 0, so the first button is highlighted. The other two-button screens start at 1.
	/// </summary>
	int indeksaktivnogmoga;

	void OnEnable()
	{
		if(MogaGlavnaScena.moga)
		UkljuciMoga();
		else
		IskljuciMoga();
	}

	void Aktiviraj(int indeks)
	{
		if(MogaGlavnaScena.moga)
		{
			// Index 100 selects button 0. Any other value is used unchecked, so it must be a valid
			// index into MogaDugmici.
			if(indeks == 100)
			indeksaktivnogmoga = 0;
			else
			indeksaktivnogmoga = indeks;
			
			UkljuciMoga();
		}
	}

	void naGore()
	{
		if(indeksaktivnogmoga == 1)
		{
			indeksaktivnogmoga = 0;
		}
		
		UkljuciMoga();
	}
	
	void naDole() 
	{
		if(indeksaktivnogmoga == 0)
		{
			indeksaktivnogmoga = 1;
		}
		
		UkljuciMoga();
	}
	
	void naLevo()
	{
	}
	
	void naDesno()
	{
	}
	
	void ADugmePritisnuto()
	{
		if(indeksaktivnogmoga == 1)
		transform.parent.gameObject.SendMessage("MogaEndGame");
		else if(indeksaktivnogmoga == 0)
		transform.parent.gameObject.SendMessage("MogaContinue");
		
	}
	
	void BDugmePritisnuto()
	{
	}
	
	void UkljuciMoga()
	{
		IskljuciMoga();
		MogaDugmici[indeksaktivnogmoga].SetActive(true);
	}
	
	void IskljuciMoga()
	{
		for(int i = 0; i<MogaDugmici.Length;i++)
		{
			MogaDugmici[i].SetActive(false);
		}
	}
}
