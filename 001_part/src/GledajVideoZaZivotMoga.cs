/*
 * Switches a highlight between two buttons and sends the choice to the parent: 0 sends
 * MogaNeGledajVideo and 1 sends MogaGledajVideo, the names EGledajVideoZaZivot handles. The
 * selection starts on 1, and B sends MogaNeGledajVideo.
 */
using UnityEngine;

public class GledajVideoZaZivotMoga : MonoBehaviour {

	public GameObject[] MogaDugmici;
	int indeksaktivnogmoga = 1;

	/// <summary>
	/// With no controller connected, every highlight is hidden.
	/// </summary>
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
		transform.parent.gameObject.SendMessage("MogaNeGledajVideo");
		else if(indeksaktivnogmoga == 1)
		transform.parent.gameObject.SendMessage("MogaGledajVideo");
		
	}
	
	void BDugmePritisnuto()
	{
		transform.parent.gameObject.SendMessage("MogaNeGledajVideo");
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
