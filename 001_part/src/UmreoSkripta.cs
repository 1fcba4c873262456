using UnityEngine;

/// <summary>
/// The death screen ("UmreoEkran"). PotvrdjenaSmrt is true once the player has given up the
/// level, and chooses the failed-level path in HighscoreEkran and FacebookLike.
/// </summary>
public class UmreoSkripta : MonoBehaviour {

	public static bool PotvrdjenaSmrt;
}
