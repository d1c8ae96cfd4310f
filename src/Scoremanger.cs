using UnityEngine;

/// <summary>
/// Holds a static score shared across scenes and logs it every frame.
/// </summary>
public class Scoremanger : MonoBehaviour {

	public static int Score;
	public int Timer;
	public static bool gameover;
	void Aawake()
	{		
		
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		print("Score" + Score);
	}
	
	}
