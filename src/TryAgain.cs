using UnityEngine;

public class TryAgain : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
	{
		// Forces a 5:8 portrait aspect, width 0.625 of height, whatever the screen shape.
		Camera.main.aspect = 0.625f;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("LevelTwo");
		}
	}
}
