/*
 * Keeps a highlight on one of three buttons and sends the chosen action to the parent: 0 sends
 * MogaBack, 1 sends MogaLike and 2 sends MogaNoTnx. Up and down step the index by one, clamped to
 * 0..2, and B always sends MogaBack.
 */
using UnityEngine;

public class FacebookLikeMoga : MonoBehaviour {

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
		if(indeksaktivnogmoga > 0)
		{
			indeksaktivnogmoga--;
		}
		
		UkljuciMoga();
	}
	
	void naDole() 
	{
		if(indeksaktivnogmoga < 2)
		{
			indeksaktivnogmoga++;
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
		transform.parent.gameObject.SendMessage("MogaBack");
		else if(indeksaktivnogmoga == 1)
		transform.parent.gameObject.SendMessage("MogaLike");
		else if(indeksaktivnogmoga == 2)
		transform.parent.gameObject.SendMessage("MogaNoTnx");
	}
	
	void BDugmePritisnuto()
	{
		transform.parent.gameObject.SendMessage("MogaBack");
	}
	
	/// <summary>
	/// Hides every highlight before showing the current one, so exactly one is visible.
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
