using UnityEngine;

/// <summary>
/// The touch buttons of the game scene's added screens (ProsaoNivoEkran, UmreoSigurnoEkran,
/// UmreoSkripta, TweetEkran): the name of the button under a screen point, and its press and
/// release animation, with the click sound on the press.
/// </summary>
public static class Dugmici {

	public static string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if(Physics.Raycast(ray, out hit, 70))
			return hit.transform.name;
		return string.Empty;
	}

	public static void AnimateButton(GameObject btn, int Onoff, GameObject zvukGame)
	{
		if(Onoff == 1)
		{
			zvukGame.SendMessage("PustiZvuk", 1);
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
