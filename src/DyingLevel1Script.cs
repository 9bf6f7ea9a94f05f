/*
 * Shows the level-one death screen, displaying the score CarScript stored and then deleting that
 * key. RetryAgain plays a click and reloads LevelOne, and Escape returns to the menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class DyingLevel1Script : MonoBehaviour {
	 public AudioSource sound;
	 private int score;
	 private Text scoreText;
	// Use this for initialization
	void Start () {
	 scoreText = GameObject.Find("ScoreText").GetComponent<Text>();
	 score = PlayerPrefs.GetInt ("CounterLevelOne");
	 scoreText.text = score.ToString();
	 // After deletion, GetInt returns 0, so this screen shows 0 until a new run stores a score.
	 PlayerPrefs.DeleteKey("CounterLevelOne");
	 Camera.main.aspect = 0.625f;
	}
	
	// Update is called once per frame
	void Update () {
	
	  if(Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("MenuScene");
	}
	
	public void RetryAgain(){
		sound.Play();
		// Unmutes audio, which the pause menu may have left muted, before the level reloads.
		AudioListener.pause = false;
		Application.LoadLevel("LevelOne");
	}
}
