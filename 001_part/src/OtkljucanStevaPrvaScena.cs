/*
 * Handles a modal screen in the first scene. When enabled, it records itself as the active screen
 * in MogaPrvaScena's shared counter. Escape, or a completed tap on its close or OK object,
 * reactivates Ekran3, sends it OtkljucajStivena and hides this screen. Taps are matched by the
 * name of the object under the pointer at press and again at release. The two private Moga methods
 * perform the same hand-back.
 */
using UnityEngine;

public class OtkljucanStevaPrvaScena : MonoBehaviour {	
	
	public GameObject Ekran3;
	
	string rez;
	public GameObject ZvukGame;	
	
		// Use this for initialization
	void Start () {
		
	}
	void OnEnable(){
		// 16 is the value this screen stores in the shared MogaAktivanEkran field while it is
		// showing.
		MogaPrvaScena.MogaAktivanEkran=16;
		Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran+"; iz skripte na objektu : "+gameObject.name);
	}
		
	// Update is called once per frame
	void Update () {			
				
		// Escape leaves the screen the same way as the close and OK taps.
		if(Input.GetKeyUp(KeyCode.Escape)){
			Ekran3.SetActive(true);
			Ekran3.SendMessage("OtkljucajStivena",SendMessageOptions.DontRequireReceiver);
			gameObject.SetActive(false);
		}
		
		if(Input.GetMouseButtonDown(0)){
			
			// The name hit at press time is kept in rez so that the release can check it was the
			// same object. string.Empty means nothing was hit.
			rez=RaycastFunct(Input.mousePosition);
			if(rez!=string.Empty){
				AnimateButton(GameObject.Find(rez),1);
			}		
		}
		if(Input.GetMouseButtonUp(0)){
		
			// A tap only counts if the pointer is released over the same named object it was
			// pressed on. Dragging off the object cancels the tap, though the button still
			// animates back.
			if(rez!=string.Empty){
				AnimateButton(GameObject.Find(rez),2);			
				string rez2=RaycastFunct(Input.mousePosition);							
				
				if(rez==rez2){					
					if(rez2=="xDugmeStiven"){
						Debug.Log("Aktiviram treci ekran");
						// Ekran3 is activated before SendMessage because Unity does not deliver
						// messages to inactive objects. This object is hidden last.
						Ekran3.SetActive(true);
						Ekran3.SendMessage("OtkljucajStivena",SendMessageOptions.DontRequireReceiver);
						gameObject.SetActive(false);
					}
					
					if(rez2=="OKEkranZaStivenaUnlocked"){
						Debug.Log("Aktiviram treci ekran");
						Ekran3.SetActive(true);
						Ekran3.SendMessage("OtkljucajStivena",SendMessageOptions.DontRequireReceiver);
						gameObject.SetActive(false);
					}				
				}
			}
		}
	}	
	
	
	/// <summary>
	/// A value of 1 plays a click sound and scales the button up. Any other value plays the same
	/// clip in reverse from its end (speed -1, normalizedTime 1), which scales it back down.
	/// </summary>
	private void AnimateButton(GameObject btn, int Onoff){		
		if(Onoff==1){			
			ZvukGame.SendMessage("PustiZvuk",1);
			btn.animation["DugmeScaleUp"].speed=1;		
			btn.animation.Play("DugmeScaleUp");
		}else{
			btn.animation["DugmeScaleUp"].speed=-1;
			btn.animation["DugmeScaleUp"].normalizedTime=1;
			btn.animation.Play("DugmeScaleUp");
		}
	}
	
	private string RaycastFunct(Vector3 tach){		
		RaycastHit hit;
		// Returns the name of the first collider hit within 30 world units along the camera ray
		// through the pointer. When nothing is hit, it returns string.Empty.
		Ray ray = Camera.main.ScreenPointToRay (tach + Vector3.forward*4.71f);
		if (Physics.Raycast (ray, out hit, 30)) {				
			return hit.transform.name;
		}else{
			return string.Empty;
		}
	}
	
	
	/// <summary>
	/// Performs the same transition as the close tap. MogaOK below is identical.
	/// </summary>
	private void MogaBack(){
		Debug.Log("Aktiviram treci ekran");
		Ekran3.SetActive(true);
		Ekran3.SendMessage("OtkljucajStivena",SendMessageOptions.DontRequireReceiver);
		gameObject.SetActive(false);
	}
	
	private void MogaOK(){
		Debug.Log("Aktiviram treci ekran");
		Ekran3.SetActive(true);
		Ekran3.SendMessage("OtkljucajStivena",SendMessageOptions.DontRequireReceiver);
		gameObject.SetActive(false);
	}
}
