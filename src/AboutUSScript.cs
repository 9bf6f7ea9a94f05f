using UnityEngine;

public class AboutUSScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Forces a 0.625 width-to-height ratio, for example 10:16, so this screen matches the
		// other scenes that set the same aspect.
		Camera.main.aspect = 0.625f;
		
	}
	public void showLink(){
		Application.OpenURL("http://www.studio.example");
	}
	
	// Update is called once per frame
	void Update () {

	     // On Android the back button arrives as Escape.
	     if(Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("MenuScene");
	}
}
