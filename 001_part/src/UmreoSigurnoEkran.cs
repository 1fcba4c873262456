using UnityEngine;

/// <summary>
/// The failed-level screen, index 8 in MogaGlavnaScena.MogaEkrani (its child UmreoSigurnoMoga
/// sends the gamepad's choice here). Levels goes back to level select, restart plays the level
/// again through the pre-level screen.
/// </summary>
public class UmreoSigurnoEkran : MonoBehaviour {

	public GameObject ZvukGame;

	string rez = string.Empty;

	void OnEnable()
	{
		transform.position = new Vector3(Camera.main.transform.position.x, transform.position.y, transform.position.z);
		MogaGlavnaScena.MogaAktivanEkran = 8;
	}

	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			rez = RaycastFunct(Input.mousePosition);
			if(rez.StartsWith("UmreoSigurno"))
				AnimateButton(GameObject.Find(rez), 1);
		}
		else if(Input.GetMouseButtonUp(0) && rez.StartsWith("UmreoSigurno"))
		{
			AnimateButton(GameObject.Find(rez), 2);
			if(rez == RaycastFunct(Input.mousePosition))
			{
				if(rez == "UmreoSigurnoLevelsDugme")
					MogaLevelsUmreoSigurno();
				else if(rez == "UmreoSigurnoRestartDugme")
					MogaRestartUmreoSigurno();
			}
			rez = string.Empty;
		}
	}

	void MogaLevelsUmreoSigurno()
	{
		GlavnaPrviMeni.UcitajSta = 2;
		Application.LoadLevel(2);
	}

	void MogaRestartUmreoSigurno()
	{
		GlavnaPrviMeni.UcitajSta = 3;
		Application.LoadLevel(2);
	}

	private string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if(Physics.Raycast(ray, out hit, 70))
			return hit.transform.name;
		return string.Empty;
	}

	private void AnimateButton(GameObject btn, int Onoff)
	{
		if(Onoff == 1)
		{
			ZvukGame.SendMessage("PustiZvuk", 1);
			btn.animation["DugmeScaleUp"].speed = 1;
		}
		else
		{
			btn.animation["DugmeScaleUp"].speed = -1;
			btn.animation["DugmeScaleUp"].normalizedTime = 1;
		}
		btn.animation.Play("DugmeScaleUp");
	}
}
