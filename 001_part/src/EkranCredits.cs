/*
 * Credits screen: scrolls the Tekstovi text upward on its own, lets the user drag it, and eases it
 * a little further after release before auto-scroll resumes. prstDoleBool pauses auto-scroll and
 * wrap-around from the press until the post-release glide reaches its target. The back button or
 * Escape restores MonsteriInterfejs, reopens PrviEkran and hides this screen.
 */
using UnityEngine;

public class EkranCredits : MonoBehaviour {
	
	public GameObject PrviEkran;
	public GameObject BackDugme;
	public GameObject MonsteriInterfejs;
	
	private string rez;
	public GameObject ZvukGame;
	
	public GameObject Tekstovi;
	private float Brzina;
	private bool prstDoleBool;
	private Vector3 MisPozicija;
	private Vector3 MisPozicijaKraj;
	private Vector3 PocetnaTekstovi;
	private Vector3 KrajnjaTekstovi;
	private bool PomeriAuto;
	private bool prekoMaksimuma;
	public float granica = 472.3f;
	float maxBrzina = 0.2f;
	public float MinRazlika = 4.0f;
	public float BrzinaSlide = 10.0f;
	void OnEnable(){
		MogaPrvaScena.MogaAktivanEkran =4;
		Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
		MonsteriInterfejs.SetActive(false);
	}
	
	// Use this for initialization
	void Start () {
		// Brzina starts at 0, so this gives 0 + (0.2 - 0) * 0.1515 = 0.0303; Update moves the text
		// half of that, 0.01515 units, each frame, so scroll speed follows the frame rate.
		Brzina = Mathf.Lerp(Brzina, maxBrzina, 15.15f*0.01f);
	}
	
	// Update is called once per frame
	void Update () {
		
		// Wrap happens only while no finger is down: reaching granica (472.3 by default) or
		// falling below -10 sets y to -10.
		if(Tekstovi.transform.localPosition.y >= granica && !prstDoleBool){
			Tekstovi.transform.localPosition = new Vector3(0,-10,0);
		}else if(Tekstovi.transform.localPosition.y < -10 && !prstDoleBool){
			Tekstovi.transform.localPosition = new Vector3(0,-10,0);
		}else if(!prstDoleBool){
			Tekstovi.transform.Translate(new Vector3(0,Brzina/2,0));
		}
		
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			MonsteriInterfejs.SetActive(true);
			PrviEkran.SetActive(true);
			gameObject.SetActive(false);
		}
		
			if (Input.GetMouseButtonDown(0))
			{
				prstDoleBool = true;
				
				MisPozicija = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				
				PocetnaTekstovi = Tekstovi.transform.localPosition;
				
			rez = RaycastFunct(Input.mousePosition);
			if(rez != string.Empty){
				AnimateButton(GameObject.Find(rez),1);
			}
		}else if(Input.GetMouseButton(0)){
			// While held, the text follows the pointer: its y is its press-time y plus the
			// pointer's world-space y change since the press.
			Tekstovi.transform.localPosition = new Vector3(Tekstovi.transform.localPosition.x , PocetnaTekstovi.y+(Camera.main.ScreenToWorldPoint(Input.mousePosition).y - MisPozicija.y),Tekstovi.transform.localPosition.z);
		}else if(Input.GetMouseButtonUp(0)){
			
				if(rez != string.Empty)
				{
					AnimateButton(GameObject.Find(rez),2);
					 	string rez1 = RaycastFunct(Input.mousePosition);
					if(rez == rez1){
					
					if(rez1 == "BackDugme"){
					
						MonsteriInterfejs.SetActive(true);
						PrviEkran.SetActive(true);
						gameObject.SetActive(false);
						
					}
				}
			}
				
				
				MisPozicijaKraj = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				
				// A pointer moved more than MinRazlika world units sets a target 5 units further
				// in that direction; e.g. with MinRazlika 4 a 6-unit upward drag targets y + 5.
				// Smaller moves target the current position, which still runs the glide so
				// prstDoleBool gets cleared.
				float diff = MisPozicijaKraj.y - MisPozicija.y;
				
				if(diff > MinRazlika){
					KrajnjaTekstovi = new Vector3(Tekstovi.transform.localPosition.x,Tekstovi.transform.localPosition.y + 5 ,Tekstovi.transform.localPosition.z);
					PomeriAuto = true;
				}else if(diff < -MinRazlika){
					KrajnjaTekstovi = new Vector3(Tekstovi.transform.localPosition.x,Tekstovi.transform.localPosition.y - 5 ,Tekstovi.transform.localPosition.z);
					PomeriAuto = true;
				}else{
					KrajnjaTekstovi = Tekstovi.transform.localPosition;
					PomeriAuto = true;
				}
				
				rez = string.Empty;
			}
		
		if(PomeriAuto){
			Tekstovi.transform.localPosition = Vector3.MoveTowards(Tekstovi.transform.localPosition,KrajnjaTekstovi,Time.deltaTime*BrzinaSlide);
			
			// Exact equality is reached because MoveTowards lands on the target instead of
			// overshooting it.
			if(Tekstovi.transform.localPosition.y == KrajnjaTekstovi.y){
				PomeriAuto = false;
				prstDoleBool = false;
			}
		}
		
	}
	
	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
	    if (Physics.Raycast(ray, out hit, 30)){
			return hit.transform.name;
		}
		return string.Empty;
	}
	
	void AnimateButton(GameObject btn,int Onoff)
	{
		// Objects whose names contain Level get no animation or sound.
		if(! btn.name.Contains("Level")){
			if(Onoff==1)
			{
				ZvukGame.SendMessage("PustiZvuk",1);
				btn.animation["DugmeScaleUp"].speed = 1;
				btn.animation.Play("DugmeScaleUp");
			}
			else
			{
				btn.animation["DugmeScaleUp"].speed = -1;
				btn.animation["DugmeScaleUp"].normalizedTime = 1;
				btn.animation.Play("DugmeScaleUp");
			}
		}
	}
	
	void MogaBack()
	{
		MonsteriInterfejs.SetActive(true);
		PrviEkran.SetActive(true);
		gameObject.SetActive(false);
	}
}
