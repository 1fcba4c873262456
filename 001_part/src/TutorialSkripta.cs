/*
 * Runs a one-time tutorial gated by the PlayerPrefs key "Tutorial". Start either sets up the first
 * step or, when the key already exists, goes straight to KrajTutorijala. Update raycasts each
 * touch against the button transforms and advances a chain of bool flags. A left or right press
 * spawns the tutorialKutija prefab, and walking up to it collects it and spawns three
 * tutorialNeprijatelj objects. After that, the DugmeMenjajOruzja press leads to the three booster
 * buttons in turn and then to the HUDTutorijal coroutine. Every ending path runs KrajTutorijala,
 * which notifies other objects by SendMessage, stores the key, re-enables colliders and
 * deactivates this object; when MogaGlavnaScena.moga is set, Start shows SlikaTutorijala instead
 * of the touch steps.
 */
using UnityEngine;
using System.Collections;

public class TutorialSkripta : MonoBehaviour 
{
	//TATKOVI ZA INSTANCIRANJE, IGRAC I TATKO NA OZRUJE
	public GameObject ObjekatZaInstanciranjeMonstera, ObjekatZaInstanciranjeOruzja, ObjekatZaOruzjaPucanjeMonstere;
	public GameObject Igrac;
	/// <summary>
	/// Parent of the spawned tutorialKutija instance; the skip handler checks its child count
	/// before touching oruzje.
	/// </summary>
	public Transform TatkoNaOruzja;

	//PREFABOVI OSTALO
	public GameObject tutorialKutija;
	public GameObject tutorialNeprijatelj;
	/// <summary>
	/// oruzje is the latest tutorialKutija instance, whose first child plays "Pad" and is hidden on
	/// pickup; monster keeps only the last of the three spawned.
	/// </summary>
	private GameObject oruzje, monster;

	//DUGMETA NA KOJA BI TREBALO KLIKNUTI
	public Transform DugmeLevo, DugmeDesno, DugmePucaj, DugmeMenjajOruzja, DugmeBoosterMacevi, DugmeBoosterStit, DugmeBoosterHeal; //KLIKNUTA DUGMETA
	public GameObject DugmeSkipTutorial;
	/// <summary>
	/// Progress flags: each handler requires the previous flag and sets its own, so steps run once
	/// and in order. kliknuolevo is set by either direction button, and kliknuopucaj is set by
	/// UbijeniM rather than by a Pucaj press.
	/// </summary>
	private bool kliknuolevo, kliknuodesno, kliknuopucaj, kliknuomenjaj, kliknuoboostermacevi, kliknuoboosterstit, kliknuoboosterheal, skupiooruzje;

	//POZICIJA IGRACA U TI E TRENUTKU (PRE PUCANJA) I POZICIJA NA KOJU PUNKTIRANJA TREBA DA SE POMERE
	private Vector3 pozicija = new Vector3(0, 0 , -48);
	private float pozicijaIgracaUDatomTrenutku;

	//PUNKTIRANJA
	public GameObject StrelicaZaLevo, StrelicaZaDesno, StrelicaZaPucaj, StrelicaZaMenjajOruzje, StrelicaZaBoosterMacevi, StrelicaZaBoosterStit, StrelicaZaBoosterHealth, StrelicaZaSkupi, StrelicaZaEnergiju, StrelicaZaAmmo, StrelicaZaMonstersCount; 
	//SAMI TEKSTOVI KAKO I GDE TREBA DA SE PRITISNE
	public TextMesh TekstKlikniLevoDesno, TekstKlikniPucaj, TekstKlikniMenjaj, TekstKlikniBooster, TekstKlikniSkupi;

	//HUD TUTORIJAL TEXT
	public TextMesh TekstHUDEnergija, TekstHUDAmmo, TekstHUDMonstersCount;

	//DIJALOG
	public GameObject Dijalog;

	//MOGA
	public GameObject Moga;
	private bool ubijenimonsteri;

	/// <summary>
	/// kliknuonaskiptut makes KrajTutorijala forward tempBrojNeubijenih to the monster spawner.
	/// </summary>
	private bool hudtutorijal, kliknuonaskiptut;

	/// <summary>
	/// z coordinate at which tutorial monsters are spawned.
	/// </summary>
	private float DonjaGranicaZ = -39;
	private int tempBrojNeubijenih;
	/// <summary>
	/// These offsets are applied with Transform.Translate, which by default moves in the object's
	/// local space, so the result depends on the guide object's rotation.
	/// </summary>
	private Vector3 maloNaGore = new Vector3(0, 3, 0), maloNaDole = new Vector3(0, -2, 0), malomanjeNaGore = new Vector3(0, 2, 0), maloNaLevo = new Vector3(-3, 0, 0), pozicijaM = new Vector3(0,0,0);
	private bool napravljenooruzje;

	/// <summary>
	/// Each booster count is shown in a pair of TextMesh objects that always receive the same
	/// value.
	/// </summary>
	public TextMesh booster3Beli, booster3Crni;
	public TextMesh booster2Beli, booster2Crni;
	public TextMesh booster1Beli, booster1Crni;

	/// <summary>
	/// Image used in the Moga branch; touching it ends the tutorial.
	/// </summary>
	public GameObject SlikaTutorijala;

	void Start () 
	{
		// Once KrajTutorijala has stored "Tutorial", every later Start takes the else branch and
		// ends at once.
		if(!PlayerPrefs.HasKey("Tutorial"))
		{
			if(!MogaGlavnaScena.moga)
			{
				// Only the left/right buttons stay clickable at first; each later step enables its
				// own button's collider.
				DugmeBoosterMacevi.transform.collider.enabled = false;
				DugmeBoosterStit.transform.collider.enabled = false;
				DugmeBoosterHeal.transform.collider.enabled = false;
				DugmePucaj.transform.collider.enabled = false;
				DugmeMenjajOruzja.transform.collider.enabled = false;
				
				StrelicaZaLevo.SetActive(false);
				StrelicaZaPucaj.SetActive(false);
				StrelicaZaMenjajOruzje.SetActive(false);
				StrelicaZaBoosterMacevi.SetActive(false);
				StrelicaZaBoosterStit.SetActive(false);
				StrelicaZaBoosterHealth.SetActive(false);
				StrelicaZaSkupi.SetActive(false);
				
				// Parenting the HUD guides to the main camera keeps them in view as it moves;
				// KrajTutorijala moves them back under this object.
				StrelicaZaEnergiju.transform.parent = Camera.main.transform;
				StrelicaZaAmmo.transform.parent = Camera.main.transform;
				StrelicaZaMonstersCount.transform.parent = Camera.main.transform;
				
				StrelicaZaEnergiju.SetActive(false);
				StrelicaZaAmmo.SetActive(false);
				StrelicaZaMonstersCount.SetActive(false);
				
				TekstHUDEnergija.gameObject.SetActive(false);
				TekstHUDAmmo.gameObject.SetActive(false);
				TekstHUDMonstersCount.gameObject.SetActive(false);
				
				TekstKlikniLevoDesno.gameObject.SetActive(true);
				TekstKlikniPucaj.gameObject.SetActive(false);
				TekstKlikniMenjaj.gameObject.SetActive(false);
				TekstKlikniBooster.gameObject.SetActive(false);
				TekstKlikniSkupi.gameObject.SetActive(false);
				
				// Place the guide at the button, lift it by maloNaGore, then parent it so it
				// follows the button.
				StrelicaZaDesno.transform.position = DugmeDesno.transform.position;
				StrelicaZaDesno.transform.Translate(maloNaGore);
				StrelicaZaDesno.transform.parent = DugmeDesno.transform;
				
				StrelicaZaDesno.SetActive(true);
				
				StrelicaZaLevo.transform.position = DugmeLevo.transform.position;
				StrelicaZaLevo.transform.Translate(maloNaGore);
				StrelicaZaLevo.transform.parent = DugmeLevo.transform;
				
				StrelicaZaLevo.SetActive(true);

				//zakrpa za proveru
				ObjekatZaOruzjaPucanjeMonstere.SendMessage("Tutorijal");
				Dijalog.transform.parent = Camera.main.transform;
				// Dijalog appears one second later, via UkljuciDijalog.
				StartCoroutine(UkljuciDijalog());

			}
			else //MOGA
			{
				Debug.Log("Prikazi sliku komandi 7-10 sekundi recimo a onda iskljuci tutorijal i juris");
				// Same setup as the touch branch, except the left/right guides stay hidden and
				// MogaTutorijal shows the image instead of starting the dialog.
				DugmeBoosterMacevi.transform.collider.enabled = false;
				DugmeBoosterStit.transform.collider.enabled = false;
				DugmeBoosterHeal.transform.collider.enabled = false;
				DugmePucaj.transform.collider.enabled = false;
				DugmeMenjajOruzja.transform.collider.enabled = false;
				
				StrelicaZaLevo.SetActive(false);
				StrelicaZaPucaj.SetActive(false);
				StrelicaZaMenjajOruzje.SetActive(false);
				StrelicaZaBoosterMacevi.SetActive(false);
				StrelicaZaBoosterStit.SetActive(false);
				StrelicaZaBoosterHealth.SetActive(false);
				StrelicaZaSkupi.SetActive(false);
				
				StrelicaZaEnergiju.transform.parent = Camera.main.transform;
				StrelicaZaAmmo.transform.parent = Camera.main.transform;
				StrelicaZaMonstersCount.transform.parent = Camera.main.transform;
				
				StrelicaZaEnergiju.SetActive(false);
				StrelicaZaAmmo.SetActive(false);
				StrelicaZaMonstersCount.SetActive(false);
				
				TekstHUDEnergija.gameObject.SetActive(false);
				TekstHUDAmmo.gameObject.SetActive(false);
				TekstHUDMonstersCount.gameObject.SetActive(false);
				
				TekstKlikniLevoDesno.gameObject.SetActive(true);
				TekstKlikniPucaj.gameObject.SetActive(false);
				TekstKlikniMenjaj.gameObject.SetActive(false);
				TekstKlikniBooster.gameObject.SetActive(false);
				TekstKlikniSkupi.gameObject.SetActive(false);
				
				StrelicaZaDesno.transform.position = DugmeDesno.transform.position;
				StrelicaZaDesno.transform.Translate(maloNaGore);
				StrelicaZaDesno.transform.parent = DugmeDesno.transform;
				if(!MogaGlavnaScena.moga)
					StrelicaZaDesno.SetActive(true);
				
				StrelicaZaLevo.transform.position = DugmeLevo.transform.position;
				StrelicaZaLevo.transform.Translate(maloNaGore);
				StrelicaZaLevo.transform.parent = DugmeLevo.transform;
				if(!MogaGlavnaScena.moga)
					StrelicaZaLevo.SetActive(true);
				
				MogaTutorijal();
			}
		}
		else
		{
			KrajTutorijala();
		}
	}

	/// <summary>
	/// Moves from the shooting step to the weapon-change step: it hides the Pucaj guide and text,
	/// shows and enables the Menjaj ones, and sets kliknuopucaj, the flag the Menjaj handler in
	/// Update waits for.
	/// </summary>
	private void UbijeniM ()
	{
		ubijenimonsteri = true;
		StrelicaZaPucaj.SetActive(false);
		
		StrelicaZaMenjajOruzje.transform.position = DugmeMenjajOruzja.transform.position;
		StrelicaZaMenjajOruzje.transform.Translate(maloNaGore);
		StrelicaZaMenjajOruzje.transform.parent = DugmeMenjajOruzja.transform;
		
		StrelicaZaMenjajOruzje.SetActive(true);
		
		TekstKlikniPucaj.gameObject.SetActive(false);
		TekstKlikniMenjaj.gameObject.SetActive(true);
		
		DugmeMenjajOruzja.collider.enabled = true;
		
		kliknuopucaj = true;
	}

	private IEnumerator UkljuciDijalog ()
	{
		yield return new WaitForSeconds(1f);

		Dijalog.SetActive(true);
	}

	private IEnumerator Cekaj2sek ()
	{
		yield return new WaitForSeconds(2);
	}
	
	/// <summary>
	/// Clears "GledaTPonovo" and sets "Tutorial" to 1, so the next Start skips straight back here.
	/// </summary>
	private void KrajTutorijala () 
	{
		ObjekatZaOruzjaPucanjeMonstere.SendMessage("ZavrsenTutorijal");
		Moga.SendMessage("ZavrsenTutorijal");
		PlayerPrefs.DeleteKey("GledaTPonovo");
		Igrac.SendMessage("ZavrsenTutorijal");
		PlayerPrefs.SetInt("Tutorial", 1);

		DugmeBoosterMacevi.transform.collider.enabled = true;
		DugmeBoosterStit.transform.collider.enabled = true;
		DugmeBoosterHeal.transform.collider.enabled = true;
		DugmePucaj.transform.collider.enabled = true;
		DugmeMenjajOruzja.transform.collider.enabled = true;

		// Guides that were parented to buttons or the camera are moved back under this object, so
		// deactivating it at the end hides them all.
		StrelicaZaLevo.transform.parent = gameObject.transform;
		StrelicaZaPucaj.transform.parent = gameObject.transform;
		StrelicaZaMenjajOruzje.transform.parent = gameObject.transform;
		StrelicaZaBoosterMacevi.transform.parent = gameObject.transform;
		StrelicaZaBoosterStit.transform.parent = gameObject.transform;
		StrelicaZaBoosterHealth.transform.parent = gameObject.transform;
		StrelicaZaSkupi.transform.parent = gameObject.transform;
		StrelicaZaDesno.transform.parent = gameObject.transform;
		StrelicaZaEnergiju.transform.parent = gameObject.transform;
		StrelicaZaAmmo.transform.parent = gameObject.transform;
		StrelicaZaMonstersCount.transform.parent = gameObject.transform;

		ObjekatZaInstanciranjeMonstera.SetActive(true);
		ObjekatZaInstanciranjeOruzja.SetActive(true);

		Dijalog.transform.parent = gameObject.transform;

		DugmeSkipTutorial.SetActive(false);

		// After a skip, hands the count of still-living tutorial monsters to the monster spawner.
		if(kliknuonaskiptut)
		{
			ObjekatZaInstanciranjeMonstera.SendMessage("ZakrpaZaTutorial", tempBrojNeubijenih);
		}

		//MOGAAAAAA!!!!!
		MogaGlavnaScena.MogaAktivanEkran = -1;

		// Deactivating this object also stops Update and any coroutine still running on it.
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Raycasts every touch from the main camera each frame. The first steps react to any touch
	/// phase, but the booster steps wait for TouchPhase.Ended, so they advance when the finger
	/// lifts.
	/// </summary>
	void Update () 
	{
		
		for(int i = 0; i < Input.touchCount; i++)
		{
			RaycastHit hit;
			Ray touchRay = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);

			if(Physics.Raycast(touchRay, out hit))
			{
				 // Either direction button completes the first step; kliknuolevo stops the other
				 // button from spawning a second box.
				 if(hit.transform == DugmeDesno.transform && !kliknuolevo)
				{
					kliknuolevo = true;
					
					StrelicaZaDesno.SetActive(false);
					StrelicaZaLevo.SetActive(false);
					TekstKlikniLevoDesno.gameObject.SetActive(false);
					
					NapraviOruzje();
				}
				if(hit.transform == DugmeLevo.transform && !kliknuolevo)
				{
					kliknuolevo = true;
					
					StrelicaZaDesno.SetActive(false);
					StrelicaZaLevo.SetActive(false);
					TekstKlikniLevoDesno.gameObject.SetActive(false);
					
					NapraviOruzje();

				}

				if(hit.transform == DugmePucaj.transform && kliknuolevo && skupiooruzje && ubijenimonsteri)
				{
				}

				// In replay mode ("GledaTPonovo" equal to 1), all three booster flags are set at
				// once, so the booster presses are skipped and HUDTutorijal points at all three
				// together.
				if((hit.transform == DugmeMenjajOruzja.transform) && kliknuopucaj && !kliknuomenjaj)
				{
					Igrac.SendMessage("ZavrsenTutorijal");
					kliknuomenjaj = true;
					
					StrelicaZaMenjajOruzje.SetActive(false);
					TekstKlikniMenjaj.gameObject.SetActive(false);
					
					if(PlayerPrefs.GetInt("GledaTPonovo") == 1)
					{
						TekstKlikniBooster.gameObject.SetActive(true);
						StartCoroutine(HUDTutorijal());
						kliknuoboosterstit = true;
						kliknuoboostermacevi = true;
						kliknuoboosterheal = true;
					}
					else
					{
						// Otherwise only the first booster button is enabled. Each booster step
						// disables its own collider and enables the next one, in the order Macevi,
						// Stit, Heal.
						StrelicaZaBoosterMacevi.transform.position = DugmeBoosterMacevi.transform.position;
						StrelicaZaBoosterMacevi.transform.Translate(maloNaGore);
						StrelicaZaBoosterMacevi.transform.parent = DugmeBoosterMacevi.transform;
						
						StrelicaZaBoosterMacevi.SetActive(true);
						
						TekstKlikniBooster.gameObject.SetActive(true);
						
						DugmeBoosterMacevi.transform.collider.enabled = true;
					}
				}

				// Shown to the player second to last: it needs kliknuomenjaj and runs only while
				// kliknuoboostermacevi is still false.
				if(hit.transform == DugmeBoosterMacevi && kliknuomenjaj && !kliknuoboostermacevi)
				{
					if(Input.GetTouch(i).phase == TouchPhase.Ended)
					{
						StrelicaZaBoosterMacevi.SetActive(false);
						
						StrelicaZaBoosterStit.transform.position = DugmeBoosterStit.transform.position;
						StrelicaZaBoosterStit.transform.Translate(maloNaGore);
						StrelicaZaBoosterStit.transform.parent = DugmeBoosterStit.transform;
						
						StrelicaZaBoosterStit.SetActive(true);
						
						DugmeBoosterMacevi.transform.collider.enabled = false;
						DugmeBoosterStit.transform.collider.enabled = true;
						
						kliknuoboostermacevi = true;
					}
				}

				if(hit.transform == DugmeBoosterStit && kliknuoboostermacevi && !kliknuoboosterstit)
				{
					if(Input.GetTouch(i).phase == TouchPhase.Ended)
					{
						StrelicaZaBoosterStit.SetActive(false);
						StrelicaZaBoosterHealth.transform.position = DugmeBoosterHeal.transform.position;
						StrelicaZaBoosterHealth.transform.Translate(maloNaGore);
						StrelicaZaBoosterHealth.transform.parent = DugmeBoosterHeal.transform;
						StrelicaZaBoosterHealth.SetActive(true);
						kliknuoboosterstit = true;
						DugmeBoosterStit.transform.collider.enabled = false;
						DugmeBoosterHeal.transform.collider.enabled = true;
					}
				}

				// The last booster step hides the booster text and starts the HUD walkthrough.
				if(hit.transform == DugmeBoosterHeal && kliknuoboosterstit && !kliknuoboosterheal)
				{
					if(Input.GetTouch(i).phase == TouchPhase.Ended)
					{
						StrelicaZaBoosterHealth.SetActive(false);
						kliknuoboosterheal = true;
						DugmeBoosterHeal.transform.collider.enabled = false;
						TekstKlikniBooster.gameObject.SetActive(false);
						StartCoroutine(HUDTutorijal());
					}
				}

				// Skip is checked regardless of which step the player has reached.
				if(hit.transform == DugmeSkipTutorial.transform)
				{
					if(TatkoNaOruzja.transform.childCount > 0)
						if(oruzje.transform.GetChild(0).gameObject.activeInHierarchy) //ukoliko igrac nije skupio oruzje dok je iuzimao DUGME SKIP da igra ostane isti
							{
								oruzje.transform.GetChild(0).gameObject.SetActive(false);
								oruzje.transform.parent = gameObject.transform;
							}

					// Children of ObjekatZaOruzjaPucanjeMonstere are the tutorial monsters not yet
					// killed; the count is sent on by KrajTutorijala.
					tempBrojNeubijenih = ObjekatZaOruzjaPucanjeMonstere.transform.childCount;

					kliknuonaskiptut = true;

					#region booteri skip
					// Each booster step not yet done costs one of that booster: heal uses
					// booster1, stit uses booster2, macevi uses booster3. For example, booster1 at
					// 3 with heal never pressed stores and shows 2. GetInt returns 0 for a missing
					// key, which would give -1.
					if(!kliknuoboosterheal)
					{
						int temp = PlayerPrefs.GetInt("booster1");
						temp--;
						
						PlayerPrefs.SetInt("booster1", temp);
						
						booster1Beli.text = temp.ToString();
						booster1Crni.text = temp.ToString();
					}

					if(!kliknuoboosterstit)
					{
						int temp = PlayerPrefs.GetInt("booster2");
						temp--;
						
						PlayerPrefs.SetInt("booster2", temp);
						
						booster2Beli.text = temp.ToString();
						booster2Crni.text = temp.ToString();
					}

					if(!kliknuoboostermacevi)
					{
						int temp = PlayerPrefs.GetInt("booster3");
						temp--;
						
						PlayerPrefs.SetInt("booster3", temp);
						
						booster3Beli.text = temp.ToString();
						booster3Crni.text = temp.ToString();
					}
					#endregion

					KrajTutorijala();
				}

				//moga
				if(hit.transform == SlikaTutorijala.transform)
				{
					Moga.SendMessage("EksternoIskljucenTutorijal");
					MogaKrajTutorijala();
				}
			}
		
		}

		// Pickup check, run each frame once the box exists. The player must be within 3 units of
		// the box child on x, and the child must be below y 1. For example, player x 10 and child
		// x 12.5, y 0.8 means the box is collected.
		if (kliknuolevo && napravljenooruzje && !skupiooruzje)
		{
			if(Mathf.Abs(Igrac.transform.position.x - oruzje.transform.GetChild(0).gameObject.transform.position.x) < 3)
			{
				
				if(oruzje.transform.GetChild(0).gameObject.transform.position.y < 1)
				{
					// Sends PovecajAmmo with 4, then hides the box child and moves the box under
					// this object so its child count no longer reaches TatkoNaOruzja.
					ObjekatZaOruzjaPucanjeMonstere.SendMessage("PovecajAmmo", 4);
					
					oruzje.transform.GetChild(0).gameObject.SetActive(false);
					oruzje.transform.parent = gameObject.transform;
					
					// The Pucaj guide is offset up by malomanjeNaGore and left by maloNaLevo, both
					// in its local space.
					StrelicaZaPucaj.transform.position = DugmePucaj.transform.position;
					StrelicaZaPucaj.transform.Translate(malomanjeNaGore);
					StrelicaZaPucaj.transform.Translate(maloNaLevo);
					StrelicaZaPucaj.transform.parent = DugmePucaj.transform;
					DugmePucaj.transform.collider.enabled = true;
					TekstKlikniSkupi.gameObject.SetActive(false);
					TekstKlikniPucaj.gameObject.SetActive(true);
					
					// Monsters spawn before the Pucaj guide is shown; in Moga mode the guide stays
					// hidden.
					NapraviMonstera();
					
					if(!MogaGlavnaScena.moga)
						StrelicaZaPucaj.SetActive(true);

					skupiooruzje = true;
					
					StrelicaZaSkupi.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// Coroutine for the booster and HUD phase. In replay mode it first shows all three booster
	/// guides for 2.5 s. It then shows the energy, ammo and monster-count guides for 2.5 s each, so
	/// it takes 7.5 s normally and 10 s in replay.
	/// </summary>
	private IEnumerator HUDTutorijal ()
	{
		if(PlayerPrefs.GetInt("GledaTPonovo") == 1)
		{
			StrelicaZaBoosterMacevi.transform.position = DugmeBoosterMacevi.transform.position;
			StrelicaZaBoosterMacevi.transform.Translate(maloNaGore);
			StrelicaZaBoosterMacevi.transform.parent = DugmeBoosterMacevi.transform;
			StrelicaZaBoosterMacevi.SetActive(true);


			StrelicaZaBoosterHealth.transform.position = DugmeBoosterHeal.transform.position;
			StrelicaZaBoosterHealth.transform.Translate(maloNaGore);
			StrelicaZaBoosterHealth.transform.parent = DugmeBoosterHeal.transform;
			StrelicaZaBoosterHealth.SetActive(true);


			StrelicaZaBoosterStit.transform.position = DugmeBoosterStit.transform.position;
			StrelicaZaBoosterStit.transform.Translate(maloNaGore);
			StrelicaZaBoosterStit.transform.parent = DugmeBoosterStit.transform;
			StrelicaZaBoosterStit.SetActive(true);

			yield return new WaitForSeconds(2.5f);

			StrelicaZaBoosterMacevi.SetActive(false);
			StrelicaZaBoosterHealth.SetActive(false);
			StrelicaZaBoosterStit.SetActive(false);

			TekstKlikniBooster.gameObject.SetActive(false);
		}

		StrelicaZaEnergiju.SetActive(true);
		TekstHUDEnergija.gameObject.SetActive(true);
		
		yield return new WaitForSeconds(2.5f);

		StrelicaZaEnergiju.SetActive(false);
		TekstHUDEnergija.gameObject.SetActive(false);
		
		StrelicaZaAmmo.SetActive(true);
		TekstHUDAmmo.gameObject.SetActive(true);

		yield return new WaitForSeconds(2.5f);
		
		StrelicaZaAmmo.SetActive(false);
		TekstHUDAmmo.gameObject.SetActive(false);
		
		StrelicaZaMonstersCount.SetActive(true);
		TekstHUDMonstersCount.gameObject.SetActive(true);
		
		yield return new WaitForSeconds(2.5f);
		
		StrelicaZaMonstersCount.SetActive(false);
		TekstHUDMonstersCount.gameObject.SetActive(false);

		hudtutorijal = true;

		// After hiding the dialog's renderer, the tutorial ends only if UbijeniM has already run.
		Dijalog.renderer.enabled = false;

		if(ubijenimonsteri)
			KrajTutorijala();
	}

	/// <summary>
	/// Spawns three monsters 20, 25 and 30 units from the camera's x. They go on +x when the y
	/// component of the player's rotation quaternion is 0, otherwise on -x. For example, camera x
	/// 100 facing +x gives 120, 125 and 130.
	/// </summary>
	private void NapraviMonstera ()
	{
		for(int i = 0; i < 3; i++)
		{
			pozicijaM.x = Camera.main.transform.position.x;
			pozicijaM.y = tutorialNeprijatelj.transform.position.y;
			pozicijaM.z = DonjaGranicaZ;
			
			if(Igrac.transform.rotation.y == 0)
				pozicijaM.x = pozicijaM.x + 20 + 5 * i;
			else
				pozicijaM.x = pozicijaM.x - 20 - 5 * i;
			
			// Sent once per loop pass, so the player receives it three times.
			Igrac.SendMessage("ZavrsenTutorijal");
			
			monster = Instantiate(tutorialNeprijatelj, pozicijaM, Quaternion.identity) as GameObject;
			// Parenting here is what makes the skip handler's child count track living monsters.
			monster.transform.parent = ObjekatZaOruzjaPucanjeMonstere.transform;
			monster.SetActive(true);
		}
	}

	/// <summary>
	/// Spawns the box 4 units from the camera's x on the same side rule as NapraviMonstera, under
	/// TatkoNaOruzja. Setting napravljenooruzje is what turns on the pickup check in Update.
	/// </summary>
	private void NapraviOruzje ()
	{
		pozicija.x = Camera.main.transform.position.x;
		
		if(Igrac.transform.rotation.y == 0)
			pozicija.x = pozicija.x + 4;
		else
			pozicija.x = pozicija.x - 4;
		
		oruzje = Instantiate(tutorialKutija, pozicija, Quaternion.identity) as GameObject;
		oruzje.transform.parent = TatkoNaOruzja.transform;
		
		oruzje.transform.GetChild(0).gameObject.SetActive(true);
		oruzje.transform.GetChild(0).animation.Play("Pad");
		
		napravljenooruzje = true;
		StartCoroutine(CekDaPadneOruzje());

		Igrac.SendMessage("DozvoliMaloDaljeDaIde");
	}

	/// <summary>
	/// Waits for the length of the "Pad" clip; the pickup guide and text appear below the box only
	/// if it was not collected meanwhile.
	/// </summary>
	private IEnumerator CekDaPadneOruzje()
	{
		yield return new WaitForSeconds(oruzje.transform.GetChild(0).animation["Pad"].length);
		if(!skupiooruzje)
		{
			TekstKlikniSkupi.gameObject.SetActive(true);
			
			StrelicaZaSkupi.transform.position = oruzje.transform.position;
			StrelicaZaSkupi.transform.Translate(maloNaDole);
			
			StrelicaZaSkupi.SetActive(true);
		}
	}


	/// <summary>
	/// Public entry with the same effect as touching a direction button, guarded by the same
	/// kliknuolevo flag; the activeInHierarchy checks only skip redundant SetActive calls.
	/// </summary>
	public void MogaTutLevoDesno()
	{
		if(!kliknuolevo)
		{
			kliknuolevo = true;
			
			if(StrelicaZaDesno.activeInHierarchy)
				StrelicaZaDesno.SetActive(false);
			
			if(StrelicaZaLevo.activeInHierarchy)
				StrelicaZaLevo.SetActive(false);
			
			if(TekstKlikniLevoDesno.gameObject.activeInHierarchy)
				TekstKlikniLevoDesno.gameObject.SetActive(false);
			
			NapraviOruzje();
		}
	}

	public void MogaTutPucaj()
	{
	}

	public void MogaTutMenjajOruzja()
	{
	}

	public void MogaTutBooster1()
	{
	}

	public void MogaTutBooster2()
	{
	}

	public void MogaTutBooster3()
	{
	}

	/// <summary>
	/// Loads the "MogaPro" or "Moga" texture from Resources depending on mogaPro. It then unloads
	/// unused assets and shows the image.
	/// </summary>
	public void MogaTutorijal()
	{
		if(MogaGlavnaScena.mogaPro)
			SlikaTutorijala.renderer.material.mainTexture = Resources.Load("MogaPro") as Texture;
		else
			SlikaTutorijala.renderer.material.mainTexture = Resources.Load("Moga") as Texture;

		Resources.UnloadUnusedAssets();
		SlikaTutorijala.SetActive(true);
	}

	/// <summary>
	/// Unlike the touch skip, this decrements all three booster counts unconditionally before
	/// ending the tutorial.
	/// </summary>
	public void MogaKrajTutorijala()
	{
		SlikaTutorijala.SetActive(false);
		
		int temp = PlayerPrefs.GetInt("booster3");
		temp--;
		
		PlayerPrefs.SetInt("booster3", temp);
		
		booster3Beli.text = temp.ToString();
		booster3Crni.text = temp.ToString();
		
		int temp1 = PlayerPrefs.GetInt("booster1");
		temp1--;
		
		PlayerPrefs.SetInt("booster1", temp1);
		
		booster1Beli.text = temp1.ToString();
		booster1Crni.text = temp1.ToString();
		
		int temp2 = PlayerPrefs.GetInt("booster2");
		temp2--;
		
		PlayerPrefs.SetInt("booster2", temp2);
		
		booster2Beli.text = temp2.ToString();
		booster2Crni.text = temp2.ToString();

		KrajTutorijala();
	}

}
