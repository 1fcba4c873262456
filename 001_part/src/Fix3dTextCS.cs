using UnityEngine;
using ArabicSupport;

public class Fix3dTextCS : MonoBehaviour
{
	public string text;
	public bool tashkeel = true;
	public bool hinduNumbers = true;
	// Use this for initialization
	void Start ()
	{
		// Rewrites the Arabic text once at start; later changes to text are not applied.
		gameObject.GetComponent<TextMesh>().text = ArabicFixer.Fix(text, tashkeel, hinduNumbers);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
