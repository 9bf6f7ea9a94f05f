using UnityEngine;
using UnityEngine.UI;

public class LevelTwoCompletedScripts : MonoBehaviour {

	 private int score;
	 private Text scoreText;
	// Use this for initialization
	void Start () {
	 
	 Camera.main.aspect = 0.625f;		
	 scoreText = GameObject.Find("LevelTwoScoreText").GetComponent<Text>();
	 score = PlayerPrefs.GetInt ("CounterLevelTwo");
	 scoreText.text = score.ToString();
	}
	
	// Update is called once per frame
	void Update () {
	 if(Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("MenuScene");
	}
}
