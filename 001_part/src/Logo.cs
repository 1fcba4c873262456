using System.Collections;
using UnityEngine;

/// <summary>
/// stanje moves forward one step per yield in Kontrola, and Update plays whichever star or line
/// matches that step.
/// </summary>
public class Logo : MonoBehaviour
{
	int stanje = -1;
	

	//zvukovi
	public AudioSource Klip1;
	public AudioSource Klip2;
	
	//gameObjeccti
	public GameObject Finalna;
	public GameObject NarandzastaPoz;
	public GameObject BelaPozadina;
	public GameObject Kockica;
	public GameObject Prekriveno;
	public GameObject zvezdica1;
	public GameObject zvezdica2;
	
	//linije cele
	public GameObject Linije;
	public GameObject Linija1;
	public GameObject Linija2;
	public GameObject Linija3;
	public GameObject Linija4;
	public GameObject Linija5;
	public GameObject Linija6;
	public GameObject Linija7;
	
	
	// Use this for initialization
	void Start ()
	{
		//kada se ukljuci prvi put, izbrise reklamu splesh screen, ne zeli da na prvom on startu reklamiram splash screen :) 
		if(PlayerPrefs.HasKey("VecPaljeno"))
		{
			//Pali se splash screen
			PlayerPrefs.SetInt("UpaliReklame", 1);
			Application.LoadLevel(2);
		}
		// ukoliko je prvo ukljucivanje
		else
		{
			Debug.Log("Dodaj Event ukljucio igru");
			StartCoroutine(Kontrola());
		}
		
		
	}
	
	IEnumerator Kontrola()
	{
		// prve dve sekunde pauze
		 yield return new WaitForSeconds(2f);
		stanje++;

		
		//pali se prvo belo logoe
		Linije.SetActive(true);
		Prekriveno.SetActive(true);
		
		
		// posle 1 sekund se gase linije, tranzicija kocke i skroluje
		yield return new WaitForSeconds(1f);
		
		stanje++;
		
		yield return new WaitForSeconds(.5f);

		Klip1.Play();
		
		 yield return new WaitForSeconds(.5f);
		//ukljucena bela pozadina i prva kutija
		BelaPozadina.SetActive(true);
		Finalna.SetActive(true);
		
		stanje++;
		
		Kockica.animation.Play("Kockica");
		yield return new WaitForSeconds(.166f);

		stanje++;
		yield return new WaitForSeconds(.166f);

		stanje++;
		yield return new WaitForSeconds(.166f);

		stanje++;
		yield return new WaitForSeconds(.166f);

		stanje++;
		yield return new WaitForSeconds(.166f);

		stanje++;
		yield return new WaitForSeconds(.166f);

		stanje++;
		
		yield return new WaitForSeconds(.166f);
		
		NarandzastaPoz.animation.Play("narHide");
		Prekriveno.animation.Play("sakrij");
		
		yield return new WaitForSeconds(0.25f);
		
		Klip2.Play();
		
		yield return new WaitForSeconds(.75f);
		
		// 9 is the idle state, so after the last step Update stops changing anything.
		stanje =9;
		Debug.Log("sledeca scena");
		// Pali se splash screen
		PlayerPrefs.SetInt("UpaliReklame", 1);
		
		//store reklama, ovo se pjavi kada se ukljuci 2 put :) 
		if(PlayerPrefs.HasKey("VecPaljeno"))
		{
			Application.LoadLevel(2);
		}
		else
		{
			PlayerPrefs.SetString("VecPaljeno", "nesto");
			// Only the very first completed run goes to scene 1; later runs go to scene 2.
			Application.LoadLevel(1);
		}

	}

	
	void Update()
	{
		switch(stanje)
		{
		case 0: //animacija za zvezdicu 1
			zvezdica1.SetActive(true);
			break;
		
		case 1: //animacija za zvezdicu 2
			zvezdica2.SetActive(true);
			break;
		
		case 2://linija 1
			
			// Each line flattens in y toward 0 at its own rate; for example 7.53 per second takes
			// a full scale of 1 to 0 in about 0.13 s.
			Linija1.transform.localScale = Vector3.MoveTowards (Linija1.transform.localScale, new Vector3(1,0,1), Time.deltaTime* 7.53f);

			break;
		
		case 3://linija 2
			Linija2.transform.localScale = Vector3.MoveTowards (Linija2.transform.localScale, new Vector3(1,0,1), Time.deltaTime* 6f);
			break;
		
		case 4://linija 3
			Linija3.transform.localScale = Vector3.MoveTowards (Linija3.transform.localScale, new Vector3(1,0,1), Time.deltaTime* 6.77f);
			break;
		
		case 5://linija 4
			Linija4.transform.localScale = Vector3.MoveTowards (Linija4.transform.localScale, new Vector3(1,0,1), Time.deltaTime* 7.53f);
			break;
		
		case 6://linija 5
			Linija5.transform.localScale = Vector3.MoveTowards (Linija5.transform.localScale, new Vector3(1,0,1), Time.deltaTime* 6f);
			break;
		
		case 7://linija 6
			Linija6.transform.localScale = Vector3.MoveTowards (Linija6.transform.localScale, new Vector3(1,0,1), Time.deltaTime* 7.53f);
			break;
		
		case 8://linija 7
			Linija7.transform.localScale = Vector3.MoveTowards (Linija7.transform.localScale, new Vector3(1,0,1), Time.deltaTime* 7f);
			break;
		
		case 9:
			//ne radi nista
			break;
		
		}
		
	
	}
	
}
