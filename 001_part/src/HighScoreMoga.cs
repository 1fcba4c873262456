/*
 * Keeps a highlight on one of three buttons and sends the choice to the parent: 0 sends MogaBack,
 * 1 sends MogaContinue and 2 sends MogaShareFB. Left and right step through 0..2, clamped at both
 * ends. Up jumps to 0, and down goes from 0 to 1 only, so starting at 2, up then down lands on 1.
 */
using UnityEngine;

public class HighScoreMoga : MonoBehaviour {

	public GameObject[] MogaDugmici;
	int indeksaktivnogmoga = 1;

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
			// Index 100 maps to 0. Other values must be valid MogaDugmici indices.
			if(indeks == 100)
			indeksaktivnogmoga = 0;
			else
			indeksaktivnogmoga = indeks;
			
			UkljuciMoga();
		}
	}

	void naGore()
	{
		// From either 1 or 2, up goes straight to 0.
		if(indeksaktivnogmoga > 0)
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
		if(indeksaktivnogmoga > 0)
		{
			indeksaktivnogmoga--;
		}
		
		UkljuciMoga();
	}
	
	void naDesno()
	{
		if(indeksaktivnogmoga < 2)
		{
			indeksaktivnogmoga++;
		}
		
		UkljuciMoga();
	}
	
	void ADugmePritisnuto()
	{
		if(indeksaktivnogmoga == 0)
		transform.parent.gameObject.SendMessage("MogaBack");
		else if(indeksaktivnogmoga == 1)
		transform.parent.gameObject.SendMessage("MogaContinue");
		else if(indeksaktivnogmoga == 2)
		transform.parent.gameObject.SendMessage("MogaShareFB");
	}
	
	void BDugmePritisnuto()
	{
		transform.parent.gameObject.SendMessage("MogaBack");
	}
	
	/// <summary>
	/// Clears all highlights first, so exactly one shows.
	/// </summary>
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
