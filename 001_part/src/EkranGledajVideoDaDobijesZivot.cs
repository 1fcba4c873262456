/*
 * Video-for-a-life dialog: on enable it saves the current MogaPrvaScena.MogaAktivanEkran in
 * tempMoga and sets it to 10; Escape, MogaBack and MogaSrce put the saved value back before hiding
 * the dialog, and MogaSrce also sends GetMore(1) to the Komunikacija object.
 */
using UnityEngine;

public class EkranGledajVideoDaDobijesZivot : MonoBehaviour {

	int tempMoga;
	
	void OnEnable()
	{
		tempMoga=MogaPrvaScena.MogaAktivanEkran;
		MogaPrvaScena.MogaAktivanEkran = 10;
		Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
	}
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			MogaBack();
		}
	}
	
	void MogaBack()
	{
		Debug.Log("Back dugme ekran gledaj video da dobijes zivot sa ekrana indeksa : "+tempMoga );
		MogaPrvaScena.MogaAktivanEkran= tempMoga;
		Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
		
		gameObject.SetActive(false);
	}
	
	void MogaSrce()
	{
		MogaPrvaScena.MogaAktivanEkran= tempMoga;
		Debug.Log("MogaAktivanEkran = "+MogaPrvaScena.MogaAktivanEkran + "; iz skripte na objektu : "+gameObject.name);
		
		GameObject.Find("Komunikacija").SendMessage("GetMore",1);
		gameObject.SetActive(false);
	}

}
