/*
 * Shows a controller highlight on one of two buttons. A on either button, or B, sends
 * MogaOkNijeOnline to the parent, the name ENijeOnlineSkriptaMoga handles. Up and down only move
 * the highlight.
 */
using UnityEngine;

public class NijeOnlineEkranMoga : MonoBehaviour {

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
			// Index 100 maps to 0. Other values are used unchecked and must fit MogaDugmici.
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
		if(indeksaktivnogmoga == 0)
		transform.parent.gameObject.SendMessage("MogaOkNijeOnline");
		else if(indeksaktivnogmoga == 1)
		transform.parent.gameObject.SendMessage("MogaOkNijeOnline");
		
	}
	
	void BDugmePritisnuto()
	{
		transform.parent.gameObject.SendMessage("MogaOkNijeOnline");
	}
	
	/// <summary>
	/// Clears all highlights before showing the selected one.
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
