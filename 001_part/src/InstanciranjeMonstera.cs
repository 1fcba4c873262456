using UnityEngine;

/// <summary>
/// The monster spawner, switched on when the tutorial ends. BrojMonstera counts the monsters it
/// keeps in play; after a skipped tutorial the enemies still alive stay in play and are counted
/// with them (ZakrpaZaTutorial).
/// </summary>
public class InstanciranjeMonstera : MonoBehaviour {

	public int BrojMonstera;

	public void ZakrpaZaTutorial(int preostali) {
		BrojMonstera += preostali;
		Debug.Log("Monstera iz tutorijala: " + preostali + ", ukupno: " + BrojMonstera);
	}
}
