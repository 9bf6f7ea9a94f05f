/*
 * Runs the level-select screen: level two unlocks once PlayerPrefs "Level" is 1, which CarScript
 * writes when level one's countdown ends. Each button plays a click, then loads its scene 0.3
 * seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelsScripts : MonoBehaviour
{ 
	public AudioSource sound;
	private int level;
	private Button levelTwo;

	// Use this for initialization
	void Start ()
	{ 
		Camera.main.aspect = 0.625f;
		// GetInt returns 0 for a missing key, so on a fresh install level two stays locked.
		level = PlayerPrefs.GetInt ("Level");
		levelTwo = GameObject.Find ("LevelTwo").GetComponent<Button> ();
		if (level == 1) {
			levelTwo.interactable = true;
			// Scaling the lock image to zero hides it without deactivating it.
			GameObject.Find ("Lock").transform.localScale = new Vector3 (0, 0, 0);
		} else {
			levelTwo.interactable = false;
		}
		
		
	}
	
	public void LoadLevelSecond ()
	{   
		// Checked again here, so this method does nothing while level two is locked.
		level = PlayerPrefs.GetInt ("Level");
		if (level == 1) {
			sound.Play ();
			// If the click sound fails to start playing, no scene is loaded.
			if (sound.isPlaying == true) {
				StartCoroutine (waitLevelTwo ());
			}
		}
	}
	
	
	IEnumerator waitLevelOne (string scene)
	{
		// WaitForSeconds runs on scaled time, so this only finishes while timeScale is above zero.
		yield return new WaitForSeconds (0.3f);
		sound.Pause ();
		Application.LoadLevel (scene);
	}
	IEnumerator waitLevelTwo ()
	{
		yield return new WaitForSeconds (0.3f);
		sound.Pause ();
		Application.LoadLevel ("LevelTwo");
	}

	public void selectButton (string scene)
	{  
		sound.Play ();
		if (sound.isPlaying == true) {
			StartCoroutine (waitLevelOne (scene));
		} 
				
	}
	
	public void exit ()
	{  
		Application.Quit ();
	
	}
	
	// Update is called once per frame
	void Update ()
	{    
		if (Input.GetKeyDown (KeyCode.Escape))
			Application.LoadLevel ("MenuScene");
	}
}
