/*
 * While Prati.ziiivje is true, moves toward 0.7 times Igrac's x, clamped to ±52, by at most 0.25
 * units per frame.
 */
using UnityEngine;

public class PozadinaParalax : MonoBehaviour {
	
	public Transform Igrac;

    void Start() {
	}
	
	// Update is called once per frame
	void Update () {
        if (Prati.ziiivje)
        {
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, new Vector3(Mathf.Clamp(Igrac.position.x*.7f, -52f + 0f, 52f - 0f), transform.position.y, transform.position.z), .25f);
        }
	}
}
