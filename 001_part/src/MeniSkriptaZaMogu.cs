/*
 * When enabled, sets MogaAktivanEkran to 2 so input goes to MogaEkrani[2], and forwards the
 * Continue and End Game choices to the parent.
 */
using UnityEngine;

public class MeniSkriptaZaMogu : MonoBehaviour {
	
	void OnEnable()
	{
		MogaGlavnaScena.MogaAktivanEkran = 2;
	}

	void MogaContinue()
	{
		transform.parent.SendMessage("MogaContinue");
	}

	void MogaEndGame()
	{
		transform.parent.SendMessage("MogaEndGame");
	}
}
