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
			rez = Dugmici.RaycastFunct(Input.mousePosition);
			if(rez.StartsWith("UmreoSigurno"))
				Dugmici.AnimateButton(GameObject.Find(rez), 1, ZvukGame);
		}
		else if(Input.GetMouseButtonUp(0) && rez.StartsWith("UmreoSigurno"))
		{
			Dugmici.AnimateButton(GameObject.Find(rez), 2, ZvukGame);
			if(rez == Dugmici.RaycastFunct(Input.mousePosition))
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
}
