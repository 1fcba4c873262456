/*
 * Runs a looping walk parade of five objects across the screen. Each frame, Update slides each
 * object left along x by a fixed step toward its own target. When an object is within one unit of
 * its target, it stops and raises its arrival flag. Once all five flags are set, ProveriIVrati
 * clears them and puts every object back at its starting x, so the parade starts over. The start
 * and enable handlers set up and start the walk animations on the child objects.
 */
using UnityEngine;

public class MonsteriInterfejs : MonoBehaviour {
	
	
	public GameObject Jaje;
	public GameObject dete;
	
	public GameObject Nek;
	public GameObject NekDete;
	
	public GameObject Kraljica;
	public GameObject KraljicaDete;
	
	public GameObject Oktropod;
	public GameObject OktropodDete;
	
	public GameObject Osmooko;
	public GameObject Osmookodete;
	
	/// <summary>
	/// Target x for each walker. These are set in Start; all are -35 except Nek, which stops at
	/// -23.
	/// </summary>
	private float ciljJaje, ciljNek, ciljKraljica, ciljOktropod, ciljOsmooko;
	
	public GameObject BrusCeo;
	
	private Vector3 desno, levo;
	
	//za upisivanje da se svi vrate na mestu
	private bool jajestiglo=false,nekstigo=false,kraljicastigla=false,oktropodstigo=false,osmookostiglo=false;
	int levodesno=0;
	
	void Start () {		
		// The objects walk from their starting x (set just below and again in ProveriIVrati)
		// toward these lower x values, so movement is always leftward.
		ciljJaje=-35;
		ciljNek=-23;
		ciljKraljica=-35;
		ciljOktropod=-35;
		ciljOsmooko=-35;	
		
		//i ovde resetujem x svakom
		Jaje.transform.position=new Vector3(30.5f,Jaje.transform.position.y,Jaje.transform.position.z);
		Nek.transform.position=new Vector3(38.5f,Nek.transform.position.y,Nek.transform.position.z);
		Kraljica.transform.position=new Vector3(24.5f,Kraljica.transform.position.y,Kraljica.transform.position.z);
		Oktropod.transform.position=new Vector3(27f,Oktropod.transform.position.y,Oktropod.transform.position.z);
		Osmooko.transform.position=new Vector3(38.5f,Osmooko.transform.position.y,Osmooko.transform.position.z);
		
		// Under the legacy Animation default, Play stops other clips on the same layer. Putting
		// the legs and arms clips on separate layers lets both run together on dete.
		dete.animation["WalkNoge"].layer = 1;
		dete.animation["WalkRuke"].layer = 2;
		
		dete.animation["WalkNoge"].speed=1f;
		dete.animation["WalkRuke"].speed=1f;
		NekDete.animation["WalkNoge"].speed=1f;
		KraljicaDete.animation["WalkNoge"].speed=0.8f;
		OktropodDete.animation["WalkNoge"].speed=1.3f;
		Osmookodete.animation["walk"].speed=1f;
		
		dete.animation.Play("WalkNoge");
		dete.animation.Play("WalkRuke");
		NekDete.animation.Play("WalkNoge");
		KraljicaDete.animation.Play("WalkNoge");
		OktropodDete.animation.Play("WalkNoge");
		Osmookodete.animation.Play("walk");
	}
	
	/// <summary>
	/// Start runs once, but OnEnable runs every time the object is reactivated. Repeating the
	/// layer, speed and Play setup here restarts the walk cycles after the screen has been hidden
	/// and shown again.
	/// </summary>
	void OnEnable () {
		
		dete.animation["WalkNoge"].layer = 1;
		dete.animation["WalkRuke"].layer = 2;
		
		dete.animation["WalkNoge"].speed=1f;
		dete.animation["WalkRuke"].speed=1f;
		NekDete.animation["WalkNoge"].speed=1f;
		KraljicaDete.animation["WalkNoge"].speed=0.8f;
		OktropodDete.animation["WalkNoge"].speed=1.3f;
		Osmookodete.animation["walk"].speed=1f;
		
		dete.animation.Play("WalkNoge");
		dete.animation.Play("WalkRuke");
		NekDete.animation.Play("WalkNoge");
		KraljicaDete.animation.Play("WalkNoge");
		OktropodDete.animation.Play("WalkNoge");
		Osmookodete.animation.Play("walk");
		
	}
	
		
	void Update () {
	
		
		// The test is one-sided: any x at or below target + 1 counts as arrived. An object placed
		// left of its target is treated as already there and never moves.
		if(Jaje.transform.position.x-ciljJaje>1){  
			// The step is a fixed distance per frame rather than per second. For example, Jaje
			// goes from 30.5 and stops once x ≤ -34, so it covers 64.5 units at 0.011, which takes
			// about 5864 frames.
			Jaje.transform.position=Vector3.MoveTowards(Jaje.transform.position, new Vector3(ciljJaje,Jaje.transform.position.y,Jaje.transform.position.z), 0.011f);
		}else{
			// An arrived object is no longer moved. Its flag is simply set again each frame until
			// the slowest of the five arrives.
			VratiJaje();
		}		
		if(Nek.transform.position.x-ciljNek>1){
			Nek.transform.position=Vector3.MoveTowards(Nek.transform.position, new Vector3(ciljNek,Nek.transform.position.y,Nek.transform.position.z), 0.010f);
		}else{
			VratiNek();
		}
		if(Kraljica.transform.position.x-ciljKraljica>1){
			Kraljica.transform.position=Vector3.MoveTowards(Kraljica.transform.position, new Vector3(ciljKraljica,Kraljica.transform.position.y,Kraljica.transform.position.z), 0.013f);
		}else{
			VratiKraljicu();
		}
		if(Oktropod.transform.position.x-ciljOktropod>1){
			Oktropod.transform.position=Vector3.MoveTowards(Oktropod.transform.position, new Vector3(ciljOktropod,Oktropod.transform.position.y,Oktropod.transform.position.z), 0.012f);
		}else{
			VratiOktropod();
		}
		if(Osmooko.transform.position.x-ciljOsmooko>1){
			Osmooko.transform.position=Vector3.MoveTowards(Osmooko.transform.position, new Vector3(ciljOsmooko,Osmooko.transform.position.y,Osmooko.transform.position.z), 0.012f);
		}else{
			VratiOsmooko();
		}
	}
	
	private void VratiJaje(){
		jajestiglo=true;
		ProveriIVrati();		
	}
	private void VratiNek(){
		nekstigo=true;
		ProveriIVrati();		
	}
	private void VratiKraljicu(){
		kraljicastigla=true;
		ProveriIVrati();		
	}
	private void VratiOktropod(){
		oktropodstigo=true;
		ProveriIVrati();		
	}
	private void VratiOsmooko(){
		osmookostiglo=true;
		ProveriIVrati();		
	}
	
	private void ProveriIVrati(){
		// Nothing resets until all five have arrived, so faster walkers wait at their targets. The
		// flags must be cleared before the next frame, or everything would reset again at once.
		if(osmookostiglo && oktropodstigo && kraljicastigla && nekstigo && jajestiglo){
			osmookostiglo=false;
			oktropodstigo=false;
			kraljicastigla=false;
			nekstigo=false;
			jajestiglo=false;
			
			// These starting x values must match the ones in Start so that each loop replays the
			// same path.
			Jaje.transform.position=new Vector3(30.5f,Jaje.transform.position.y,Jaje.transform.position.z);
			Nek.transform.position=new Vector3(38.5f,Nek.transform.position.y,Nek.transform.position.z);
			Kraljica.transform.position=new Vector3(24.5f,Kraljica.transform.position.y,Kraljica.transform.position.z);
			Oktropod.transform.position=new Vector3(27f,Oktropod.transform.position.y,Oktropod.transform.position.z);
			Osmooko.transform.position=new Vector3(38.5f,Osmooko.transform.position.y,Osmooko.transform.position.z);
		}
		
	}
	private void VratiIh(){
		
	}
}
