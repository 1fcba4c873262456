/*
 * When enabled, sets MogaAktivanEkran to 3 so controller input goes to MogaEkrani[3]. Passes both
 * choices to the parent, renaming the watch choice.
 */
using UnityEngine;

public class EGledajVideoZaZivot : MonoBehaviour {

	void OnEnable()
	{
		MogaGlavnaScena.MogaAktivanEkran = 3;
	}

	void MogaNeGledajVideo()
	{
		transform.parent.SendMessage("MogaNeGledajVideo");
	}

	void MogaGledajVideo()
	{
		transform.parent.SendMessage("MogaGledajVideoDaDobijesZivot");
	}
}
