/*
 * Shows an unlock notice with a single close button. Closing by that button or MogaBack sends
 * ZavrsenoStiven to ProsaoNivoEkran and hides the notice. Other objects under the pointer are
 * ignored, and the press plays a click sound only when the Sounds preference is 1.
 */
using UnityEngine;

public class OtkljucanStiven : MonoBehaviour {
	public GameObject ProsaoNivoEkran;
	public GameObject ZvukGame;
	string rez;
	void OnEnable()
	{
		// Marks this notice as active screen 7 in MogaGlavnaScena.
		MogaGlavnaScena.MogaAktivanEkran = 7;
	}
	void MogaBack()
	{
		ProsaoNivoEkran.SendMessage("ZavrsenoStiven");
		this.gameObject.SetActive(false);
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			rez = RaycastFunct(Input.mousePosition);
			if(rez == "xDugmeStiven")
			{
				AnimateButton(GameObject.Find(rez),1);
			
			}
		}
		// The release is handled only if the press was on xDugmeStiven, and it acts only if the
		// pointer is still on it.
		if(Input.GetMouseButtonUp(0) && rez =="xDugmeStiven")
		{
			AnimateButton(GameObject.Find(rez),2);
			string  now = RaycastFunct(Input.mousePosition);
			if(rez == now)
			{
				if(now=="xDugmeStiven")
				{
					ProsaoNivoEkran.SendMessage("ZavrsenoStiven");
					this.gameObject.SetActive(false);
				}
				
			
			}		
		}
	}
	private string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach + new Vector3(0.0f,0.0f,4.71f));
		if(Physics.Raycast(ray,out hit,70))
		{
			return hit.transform.name;
		}
		return string.Empty;
	}
	/// <summary>
	/// Same forward and reverse DugmeScaleUp playback as the other screens; Zatamni is skipped.
	/// </summary>
	private void AnimateButton(GameObject btn,int Onoff)
	{
		if (btn.name != "Zatamni")
		{
			if (Onoff == 1)
			{
				if(PlayerPrefs.GetInt("Sounds")==1)
				{
					ZvukGame.SendMessage ("PustiZvuk", 1);
				}
					btn.animation["DugmeScaleUp"].speed = 1;
					btn.animation.Play ("DugmeScaleUp");
			}
			else
			{
					btn.animation["DugmeScaleUp"].speed = -1;
					btn.animation["DugmeScaleUp"].normalizedTime = 1;
					btn.animation.Play ("DugmeScaleUp");
				
		}
		}
	}
}
