/*
 * Shows the level-one completion screen with the stored level-one score. LevelSecond plays a
 * click, unmutes audio and loads LevelTwo, and Escape goes to the menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelOneComletedScript : MonoBehaviour {
	 public AudioSource sound;
	 private int score;
	 private Text scoreText;
	// Use this for initialization
	void Start () {
	 scoreText = GameObject.Find("LevelOneScoreText").GetComponent<Text>();
	 // The key is left in place here; only the level-one death screen deletes it.
	 score = PlayerPrefs.GetInt ("CounterLevelOne");
	 scoreText.text = score.ToString();
	 Camera.main.aspect = 0.625f;
	}
	
	// Update is called once per frame
	void Update () {
	  if(Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("MenuScene");
	}
	public void LevelSecond(){
		sound.Play();
		AudioListener.pause = false;
		Application.LoadLevel("LevelTwo");
	}
}
