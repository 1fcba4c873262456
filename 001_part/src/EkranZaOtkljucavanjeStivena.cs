using UnityEngine;
using System.Collections;

/// <summary>
/// Character unlock dialog. Back, X and OK all return to Ekran3, and a successful purchase opens
/// EkranzaOtkljucanogStivena instead.
/// </summary>
public class EkranZaOtkljucavanjeStivena : MonoBehaviour {

	
	public GameObject UnlockNowDugme;
	public GameObject ReachLevelDugme;
	public Transform XDugme;
	public GameObject ZvukGame;
	public GameObject Ekran3;
	public GameObject KomunikacijaGame;
	public Transform SlicicaStivena;
	public GameObject OkDugme;
	public GameObject TekstReachLevel6;
	public GameObject TekstOrWatchASponsoredVideo;
	public GameObject EkranzaOtkljucanogStivena;

	string rez;	
	bool dozvoljenoKliktanje = true;
	int tempMoga;
	
	void OnEnable()
	{
		tempMoga = MogaPrvaScena.MogaAktivanEkran;
		MogaPrvaScena.MogaAktivanEkran = 15;
		Debug.Log("MogaAktivanEkran = " + MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : " + gameObject.name);
	}


	void Start () {
	
		OkDugme.SetActive(false);
		UnlockNowDugme.SetActive(true);
		TekstOrWatchASponsoredVideo.SetActive(true);
		// These local positions set the layout on first start only; Start does not run again when
		// the dialog is reopened.
		TekstReachLevel6.transform.localPosition = new Vector3(0.15f,1.3f,-0.17f);
		TekstOrWatchASponsoredVideo.transform.localPosition = new Vector3(0.15f,0.1f,-0.17f);
		SlicicaStivena.transform.localPosition = new Vector3(0f,0.1f,0f);
		ReachLevelDugme.transform.localPosition = new Vector3(0f,-0.25f,-6f);
		// The second assignment overrides the first, so only -1.33 takes effect.
		ReachLevelDugme.transform.localPosition = new Vector3(0f,-1.33f,-6f);
	}
	
	// Update is called once per frame
	void Update () {
		
		//Ako pritisnem Android back dugme, u ovif if uslovaj se ulazi
		if(Input.GetKeyUp(KeyCode.Escape)) 
		{
			Ekran3.SetActive(true); //aktiviraj Ekran3
			gameObject.SetActive(false); // ugasi se dijalog
		}
		
		
		//------------------------------- mouse -------------------------------	
		
		if (Input.GetMouseButtonDown(0))
		{
			rez = RaycastFunct(Input.mousePosition);
			// KolajderzaIza is the collider behind the dialog; it catches clicks outside the
			// buttons and must not animate or act.
			if(rez != string.Empty && rez != "KolajderzaIza") 
				AnimateButton(GameObject.Find(rez), 1);
		}
		
		else if (Input.GetMouseButtonUp(0))
		{
			if(rez != string.Empty && rez != "KolajderzaIza")
			{
				AnimateButton(GameObject.Find(rez), 2);
				
				//Odredi koje je dugme kliknuto
				string rez2;
				rez2 = RaycastFunct(Input.mousePosition);
				
				//Ako je kliknuto na isto ono dugme na koje je pre toga pritisnuto
				if(rez == rez2)
				{
	
					//klik na Back
					if(rez2 == "xDugme")
					{
						Ekran3.SetActive(true); //aktiviraj Ekran3
						gameObject.SetActive(false); // ugasi se dijalog
					}
		
					//klik na UnlockNow
					if(rez2 == "UnlockNowDugme" && dozvoljenoKliktanje)
					{
						// Blocks repeated purchase requests for one second; the flag is shared
						// with MogaUnlockStiven so both paths are throttled together.
						dozvoljenoKliktanje = false;
						StartCoroutine(CekajSekunduiDozvolikliktanje());
						KomunikacijaGame.SendMessage("KupiStivena",1);
					}
					
					if(rez2 == "OKDugmeStivenLocked")
					{
						Ekran3.SetActive(true); //aktiviraj Ekran3
						gameObject.SetActive(false); // ugasi se dijalog
					}
				}//if(rez == rez2)
			}//if(rez != string.Empty)
		}//else if (Input.GetMouseButtonUp(0))
	}//Update
	
	
	
	
	
	//Dozvoli klikanje tek posle sekund
	IEnumerator CekajSekunduiDozvolikliktanje()
    {
		yield return new WaitForSeconds(1);
		dozvoljenoKliktanje = true;
	}
	
	
	
	//Pusta animatore za dugme
	//Podesavanje parametara
	void AnimateButton(GameObject btn, int Onoff)
	{
		// 1 plays the press scale-up forward, and any other value plays it backwards from the end,
		// returning the button to its size.
		if(Onoff == 1) // Pritisukanje dugmeta
		{
			ZvukGame.SendMessage("PustiZvuk", 1);
			btn.animation["DugmeScaleUp"].speed = 1;
			btn.animation.Play("DugmeScaleUp");
		}
		else
		{
			btn.animation["DugmeScaleUp"].speed = -1;
			// normalizedTime 1 starts the reversed clip at its end; without it, playing backwards
			// from 0 would finish at once.
			btn.animation["DugmeScaleUp"].normalizedTime = 1;
			btn.animation.Play("DugmeScaleUp");
		}
	}
	
	
	//Odredi koki je objekat kliknut
	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(ray, out hit, 30f))
		{
			return(hit.transform.name); //hit objekat
		}
		else return string.Empty;
	}
	
	//Stiven even funkcije:
	void OtkljucajStivena() //Kada je Stiven kupljen, ovo se izvrsava
	{
		EkranzaOtkljucanogStivena.SetActive(true); //aktiviraj EkranzaOtkljucanogStivena
		gameObject.SetActive(false); // ugasi se dijalog
	}
	
	
	//Back
	void MogaBack()
	{
		Ekran3.SetActive(true); //aktiviraj Ekran3
		gameObject.SetActive(false); // ugasi se dijalog
	}
	
	//UnlockStiven
	void MogaUnlockStiven()
	{
		if(dozvoljenoKliktanje)
		{
			dozvoljenoKliktanje = false;
			StartCoroutine(CekajSekunduiDozvolikliktanje());
			KomunikacijaGame.SendMessage("KupiStivena",1);
		}
	}
}
