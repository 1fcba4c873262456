/*
 * On each enable, logs an analytics event through the Komunikacija object, places the close button
 * 1.75 world units right of the world x at the screen's bottom-left corner, and starts the buy
 * button's pulse with the scale-up on a higher animation layer.
 */
using UnityEngine;

public class EkranBuyFullGame : MonoBehaviour {
	
	public GameObject DugmeBuyFullGame;
	public GameObject DugmeIksic;
	Vector3 pozicijazaiksic = new Vector3(0.0f,0.0f,0.0f);
	
	void OnEnable()
	{
		GameObject.Find("Komunikacija").SendMessage("FlurryEventSaParametrom","Ucitan Dijalog Buy Now");
		
		DugmeIksic.transform.localPosition = new Vector3(Camera.main.ScreenToWorldPoint(pozicijazaiksic).x+1.75f,8.36f,-1f);
		
		DugmeBuyFullGame.animation["playpulse"].layer = 1;
		DugmeBuyFullGame.animation["DugmeScaleUp"].layer = 3;
		DugmeBuyFullGame.animation.Play("playpulse");
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
