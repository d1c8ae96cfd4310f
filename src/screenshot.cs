using UnityEngine;

public class screenshot : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	// Saves a capture at twice the screen resolution when the scene starts.
	UnityEngine.Application.CaptureScreenshot("Screenshot.png", 2);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
