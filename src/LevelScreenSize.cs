using UnityEngine;

public class LevelScreenSize : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		Camera.main.aspect = 0.625f;
	  
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
