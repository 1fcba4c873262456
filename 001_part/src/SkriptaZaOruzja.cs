/*
 * Drops weapon boxes from a row of slots over the play area and gives ammo when the player reaches
 * a fallen one. Start loads or seeds per-level drop weights from PlayerPrefs, applies any easing
 * for the level, and builds one box per three-unit slot, choosing each box's weapon prefab by
 * weighted chance. LateUpdate runs one timed drop coroutine at a time and checks active boxes for
 * pickup, sending PovecajAmmo with the box's weapon index to TatkoNaSvi. PrekiniPadanje and
 * NastaviPadanje pause and resume new drops.
 */
using UnityEngine;
using System.Collections;

public class SkriptaZaOruzja : MonoBehaviour {

    bool telefon = false;

    Vector3 pozicija = new Vector3(0,0,-48);
	public GameObject[] PrefabKutije;
	public GameObject[] KutijeZaOruzja;
	public GameObject TatkoZaKutije;
	public GameObject TatkoNaSvi;

	public int GranicaIgralistaLevo;
	public int GranicaIgralistaDesno;

	/// <summary>
	/// Slot indices: recent drops (at most duzinaListeSkoroPalihKutija), candidates for the current
	/// drop, and boxes dropped but not yet collected or hidden.
	/// </summary>
	ArrayList ListaPozicija;
	ArrayList ListaPozicijaSkoroPalih;
	ArrayList ListaMogucihPozZaRandom;
	ArrayList ListaAktivnih; 

	int indekszakutije;

	int nivo;
	int RandomVrednost;	
	int pomocnizbir;
	int pomocniindeks;
	int brojkutija;

	/// <summary>
	/// Parallel to KutijeZaOruzja: the prefab index chosen for each slot, which is also the value
	/// sent with PovecajAmmo.
	/// </summary>
	int[] IndeksiOruzjaUKutijama;
	bool kontrolerzapadanje;
	bool kontrolerzapadanje2;
	int tempIndeksAktivneKutije;

	public GameObject Igrac;
	float PozicijaIgracaUDatomTrenutku;
	int duzinaListeSkoroPalihKutija = 7;

	float PozicijaKutijeX = -300;
	int tempindZaRandom;
	int tempind;
	int pomindeks;

	Vector3 pomocnaPozicija;
	bool kontrola = true;
	int indeksZaZamenu;

	//Prva Normalno, Druga Letalica Tajna, Treca Pistolj magija, Cetvrta Zeleno, Peta Pink, Sesta Smoke, Sedma Rucica rotirajuca, Osma Visak, 
	//Deveta Ice, Deseta Cevcica

	int[,] Verovatnoce = new int[12,11] { {0,55,10,25,10,0,0,0,0,0,0},
		{0,15,20,40,20,5,0,0,0,0,0},
		{0,10,12,23,40,10,5,0,0,0,0},
		{0,5,30,12,18,25,10,0,0,0,0},
		{0,5,18,20,15,12,20,10,0,0,0},
		{0,8,15,23,16,13,15,0,2,8,0},
		{0,12,12,16,11,20,15,6,0,8,0},
		{0,16,16,16,12,4,15,7,0,10,4},
		{0,8,12,14,18,10,12,8,0,12,6},
		{0,11,14,10,12,7,12,6,5,15,8},
		{0,0,7,8,16,10,18,8,8,20,5},
		{0,12,12,22,12,10,10,4,2,15,3}
	};
	/// <summary>
	/// Drop delay in seconds for each zero-based level row, one for each row of Verovatnoce.
	/// </summary>
	float[] vremeizmedjudvekutije = new float[] {5f,5f,7f,5f,5f,4.5f,8f,5f,4f,5f,6f,6f};


	// Use this for initialization
	void Start () {
        telefon = ZaOruzjePucanjeMonstere.telefon;
		nivo = PlayerPrefs.GetInt("nivo");
		// Levels above 12 wrap around; for example 14 becomes 2 and 24 becomes 12.
		if(nivo > 12) {
			nivo = (nivo-1)%12+1;
		}
		int[] a = new int[13];
		// On the first run the table in code is saved as OruzjaVer0 to OruzjaVer11; after that,
		// the saved arrays overwrite columns 1 to 10, so stored values win over the code. Column 0
		// is never stored or loaded and stays 0.
		if(!PlayerPrefs.HasKey("TestPodesavanjeOruzja")) {
			PlayerPrefs.SetInt("TestPodesavanjeOruzja", 1);
			for (int i = 0; i<12; i++) {
				for (int j = 1; j<11; j++) {
					a [j] = Verovatnoce [i, j];
				}
				PlayerPrefsX.SetIntArray ("OruzjaVer"+i, a);
			}
		}
		else {
			for (int i = 0; i<12; i++) {
				a = PlayerPrefsX.GetIntArray ("OruzjaVer"+i);
				for (int j = 1; j<11; j++) {
					Verovatnoce [i, j] = a [j];
				}
			}
		}
		// Converts to a zero-based row, the row that the easing below and the drops use.
		nivo = nivo - 1;

		float olaksajPush = 0.25f;
		int olaksajMove = 3;
		int nivoolaksaj = nivo + 1;
		// Easing amount for the one-based level; 0, the default, leaves the row and the delay
		// untouched.
		int olaksaj = PlayerPrefs.GetInt ("Olaksaj" + nivoolaksaj, 0);
		// Each easing point moves 3 of weight from column 1 to 2, from 3 to 4 and from 5 to 6 when
		// the source weight exceeds 7, and cuts 0.25 s from the delay. Row 0 with olaksaj 2 goes
		// from 55/10 to 49/16 and from 25/10 to 19/16, and its delay drops from 5 to 4.5 s. These
		// changes are not saved.
		if(olaksaj > 0) {
			if(Verovatnoce[nivo, 1] > 7) {
				Verovatnoce [nivo, 1] = Verovatnoce [nivo, 1] - (olaksaj*olaksajMove);
				Verovatnoce [nivo, 2] = Verovatnoce [nivo, 2] + (olaksaj*olaksajMove);
			}
			if(Verovatnoce[nivo, 3] > 7) {
				Verovatnoce [nivo, 3] = Verovatnoce [nivo, 3] - (olaksaj*olaksajMove);
				Verovatnoce [nivo, 4] = Verovatnoce [nivo, 4] + (olaksaj*olaksajMove);
			}
			if(Verovatnoce[nivo, 5] > 7) {
				Verovatnoce [nivo, 5] = Verovatnoce [nivo, 5] - (olaksaj*olaksajMove);
				Verovatnoce [nivo, 6] = Verovatnoce [nivo, 6] + (olaksaj*olaksajMove);
			}
			vremeizmedjudvekutije[nivo] = vremeizmedjudvekutije[nivo] - (olaksaj*olaksajPush);
		}

		// The left boundary moves in by one slot width before layout, and PadajSiloINepravdo's
		// left-edge test uses this shifted value.
		GranicaIgralistaLevo = GranicaIgralistaLevo + 3;
		int pomocnidipferencirajLevu = GranicaIgralistaLevo;
		ListaPozicija = new ArrayList();
		ListaPozicijaSkoroPalih = new ArrayList(duzinaListeSkoroPalihKutija);
		ListaMogucihPozZaRandom = new ArrayList();
		ListaAktivnih = new ArrayList();

		// With bounds -30 and 30, the left boundary becomes -27, giving 57/3+1 = 20 boxes at x
		// -27, -24, up to 30.
		brojkutija = ((GranicaIgralistaDesno - GranicaIgralistaLevo)/3)+1;
		indekszakutije = 0;

		KutijeZaOruzja = new GameObject[brojkutija];
		IndeksiOruzjaUKutijama = new int[brojkutija];
		while (pomocnidipferencirajLevu <= GranicaIgralistaDesno) {
			ListaPozicija.Add(indekszakutije);
			InstancirajKutiju(nivo, pomocnidipferencirajLevu);
			pomocnidipferencirajLevu = pomocnidipferencirajLevu + 3; 
			indekszakutije++;
		}
		indekszakutije = 0;
		pomocniindeks = 0;
		RandomVrednost = 0;
		kontrolerzapadanje= true;
		kontrolerzapadanje2 = true; 
	}
	
	void InstancirajKutiju(int level, int pozicijaX) {
		pomocnizbir = 0;
		pomocniindeks = 0;
		// Weighted pick: the roll is 0 to 99, and the row's weights are summed until the total
		// passes it. For row 0 and a roll of 60, the sums are 0, 55, then 65, so the index steps
		// back to column 2. Column 0, with weight 0, is never picked.
		RandomVrednost = Random.Range(0,100);
		while(pomocnizbir <= RandomVrednost) {
			pomocnizbir = pomocnizbir + Verovatnoce[nivo,pomocniindeks];
			pomocniindeks = pomocniindeks + 1;
		}
		pomocniindeks = pomocniindeks - 1;
		pozicija.x = pozicijaX;
		KutijeZaOruzja[indekszakutije] =  (GameObject)Instantiate(PrefabKutije[pomocniindeks], pozicija, Quaternion.identity);
		KutijeZaOruzja[indekszakutije].transform.parent = TatkoZaKutije.transform;
		// The first child is the falling object; it stays hidden until this slot is chosen for a
		// drop.
		KutijeZaOruzja[indekszakutije].transform.GetChild(0).gameObject.SetActive(false);
		IndeksiOruzjaUKutijama[indekszakutije] = pomocniindeks;
	}
	
	void LateUpdate () {
		// The flag is cleared here and set again at the end of the coroutine, so only one drop
		// wait runs at a time.
		if(kontrolerzapadanje && kontrolerzapadanje2) {
			kontrolerzapadanje = false;
			StartCoroutine(PadajSiloINepravdo());
		}
		for(int i = 0; i<ListaAktivnih.Count; i++) {
			tempIndeksAktivneKutije = (int)ListaAktivnih[i];
			// Pickup happens when the child is within 3 units of the player in x and below y = 1.
			if(Mathf.Abs(Igrac.transform.position.x - KutijeZaOruzja[tempIndeksAktivneKutije].transform.GetChild(0).transform.position.x) < 3 &&
				KutijeZaOruzja[tempIndeksAktivneKutije].transform.GetChild(0).transform.position.y < 1) {
				KutijeZaOruzja[tempIndeksAktivneKutije].transform.GetChild(0).gameObject.SetActive(false);
				TatkoNaSvi.SendMessage("PovecajAmmo", IndeksiOruzjaUKutijama[tempIndeksAktivneKutije]);
				ListaAktivnih.RemoveAt(i);
				// The loop stops after one pickup per frame because the list has just shrunk.
				break;
			}
			if(!KutijeZaOruzja[tempIndeksAktivneKutije].transform.GetChild(0).gameObject.activeSelf) {
				ListaAktivnih.RemoveAt(i);
			}
		}
	}

	IEnumerator PadajSiloINepravdo() {
		// The delay is read when the wait starts, so each drop uses the current level's value.
		yield return new WaitForSeconds(vremeizmedjudvekutije[nivo]);
		PozicijaKutijeX = -300;
		pomindeks = 0;
		ListaMogucihPozZaRandom.Clear();

		PozicijaIgracaUDatomTrenutku = Igrac.transform.position.x;
		// Past the right boundary minus 1 the slot is 62, before the left boundary plus 1 it is 0;
		// otherwise the scan from slot 1 stops at the first box at or right of the player.
		if(PozicijaIgracaUDatomTrenutku > (GranicaIgralistaDesno - 1)) {
			pomindeks = 62;
		}
		else if(PozicijaIgracaUDatomTrenutku < (GranicaIgralistaLevo + 1)) {
			pomindeks = 0;
		}
		else {
			while(PozicijaKutijeX < PozicijaIgracaUDatomTrenutku) {
				pomindeks++;
				PozicijaKutijeX = KutijeZaOruzja[pomindeks].transform.position.x;
			}
		}
		kontrola = true;
		// Candidates run from 10 slots left to 9 slots right of the player's slot, clipped to the
		// range 0 to 62, minus recent drops. For slot 20 they are 10 to 29, for slot 5 they are 0
		// to 14, and for slot 58 they are 48 to 62.
		if(pomindeks < 53 && pomindeks > 9) {
			for(int i=pomindeks-10; i<pomindeks+10; i++) {
				kontrola = true;
				for(int j=0; j<ListaPozicijaSkoroPalih.Count; j++) {
					if(i == (int)ListaPozicijaSkoroPalih[j])
						kontrola = false;
				}
				if(kontrola)
					ListaMogucihPozZaRandom.Add(i);
			}
		}
		else if(pomindeks > 52) {
			for(int i=pomindeks-10; i<63; i++) {
				kontrola = true;
				for(int j=0; j<ListaPozicijaSkoroPalih.Count; j++) {
					if(i == (int)ListaPozicijaSkoroPalih[j])
						kontrola = false;
				}
				if(kontrola)
					ListaMogucihPozZaRandom.Add(i);
			}
		}
		else if(pomindeks < 10) {
			for(int i=0; i<pomindeks+10; i++) {
				kontrola = true;
				for(int j=0; j<ListaPozicijaSkoroPalih.Count; j++) {
					if(i == (int)ListaPozicijaSkoroPalih[j])
						kontrola = false;
				}
				if(kontrola)
					ListaMogucihPozZaRandom.Add(i);
			}
		}

		tempindZaRandom = Random.Range(0, ListaMogucihPozZaRandom.Count);
		tempind = (int)ListaMogucihPozZaRandom[tempindZaRandom];
		// A chosen slot stays excluded for the next seven drops.
		if(ListaPozicijaSkoroPalih.Count > (duzinaListeSkoroPalihKutija-1)) {
			ListaPozicijaSkoroPalih.RemoveAt(0);
		}
		ListaPozicijaSkoroPalih.Add(tempind);
		// A box that is still shown only replays its fall; a hidden one is first placed at
		// pozicija and shown.
		if(!KutijeZaOruzja[tempind].transform.GetChild(0).gameObject.activeSelf) {
			KutijeZaOruzja[tempind].transform.GetChild(0).position = pozicija;
			KutijeZaOruzja[tempind].transform.GetChild(0).gameObject.SetActive(true);
		}
		KutijeZaOruzja[tempind].transform.GetChild(0).animation.Play("Pad");
		ListaAktivnih.Add(tempind);
		kontrolerzapadanje = true;
	}

	public void PrekiniPadanje() {
		// Stops new waits from starting; a wait already running still drops one box.
		kontrolerzapadanje2 = false;
	}

	public void NastaviPadanje() {
		kontrolerzapadanje2 = true;
	}
}
