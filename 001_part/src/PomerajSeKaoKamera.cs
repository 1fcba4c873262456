using UnityEngine;

public class PomerajSeKaoKamera : MonoBehaviour {
	public Camera Kamera;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Scale follows orthographicSize every frame, so the object keeps the same size on screen
		// when the camera zooms.
		transform.localScale = new Vector3(Kamera.orthographicSize, Kamera.orthographicSize, 1);
	
	}
	
	void FixedUpdate ()
	{
	
	}
}
