using UnityEngine;

/// <summary>
/// The monster spawner, switched on when the tutorial ends. It sends BrojMonstera monsters in
/// all, one every Interval seconds while the player lives: copies of PrefabMonstera, 20 units
/// from the camera on the side the player faces, on the prefab's line, made children of the
/// shooting object TatkoNaMonstere. After a skipped tutorial the enemies still alive are already
/// in play and count among them (ZakrpaZaTutorial). When all are sent and none is left, the level
/// is passed.
/// </summary>
public class InstanciranjeMonstera : MonoBehaviour {

	public int BrojMonstera;
	public float Interval = 3f;
	public GameObject PrefabMonstera, TatkoNaMonstere, Igrac;

	private int poslato;
	private float sledeci;

	public void ZakrpaZaTutorial(int preostali) {
		BrojMonstera += preostali;
		poslato += preostali;
		Debug.Log("Monstera iz tutorijala: " + preostali + ", ukupno: " + BrojMonstera);
	}

	void Update () {
		if(!Prati.ziiivje)
			return;
		if(poslato < BrojMonstera) {
			if(Time.time < sledeci)
				return;
			float x = Camera.main.transform.position.x + (Igrac.transform.rotation.y == 0 ? 20 : -20);
			GameObject monster = Instantiate(PrefabMonstera, new Vector3(x, PrefabMonstera.transform.position.y, PrefabMonstera.transform.position.z), Quaternion.identity) as GameObject;
			monster.transform.parent = TatkoNaMonstere.transform;
			monster.SetActive(true);
			poslato++;
			sledeci = Time.time + Interval;
		}
		else if(TatkoNaMonstere.transform.childCount == 0) {
			gameObject.SetActive(false);
			TatkoNaMonstere.SendMessage("ProsaoNivo");
		}
	}
}
