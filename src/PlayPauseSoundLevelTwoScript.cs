/*
 * Draws two on-screen toggles for level two: a bottom-right pause button and a bottom-left sound
 * button. The pause button freezes time, disables the player car's script and pauses all audio;
 * the sound button only pauses audio. The flags isPause and isSoundPause are read together, so
 * audio plays again only when both are false.
 */
using UnityEngine;

public class PlayPauseSoundLevelTwoScript : MonoBehaviour {
	public int width,height;
	public bool isPause;
	public GUIStyle pause;
	public Rect pauseR;
	public GUIStyle resume;
	public Rect resumeR;
	public int pauseScore;
	
	private PlayerLevelTwo carScript;
	CarRandomObjectLvelTwoScript  carRandomObjet;
	ScrollLevelTwo scrollLevelTwo;
	GenerateFuel generateFuel;
	
	//sound pause resume
	public bool isSoundPause;
	public GUIStyle pauseSound;
	public Rect pauseSoundR;
	public GUIStyle resumeSound;
	public Rect resumeSoundR;
	public GameObject player;
	// Use this for initialization
	void Start () {
		isPause = false;
		player=GameObject.FindWithTag("Player");
		carScript=GameObject.Find("PlayerLevelTwoCar").GetComponent<PlayerLevelTwo>();
	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnGUI(){
		width = Screen.width;
		height = Screen.height;
		
		// play resume
		if(!isPause && GUI.Button(new Rect(width-90,height-100,80,70),string.Empty,pause))
		{
			isPause = true;
			AudioListener.pause = true;
			if(carScript!=null)
			{
				carScript.enabled = false;
			}
			// With timeScale at 0, Time.time stops advancing, so the player's timer stops too.
			Time.timeScale = 0;
		}
		if(isPause && GUI.Button(new Rect(width-90,height-100,80,70),string.Empty,resume))
		{
			isPause = false;
			Time.timeScale = 1;
			if(carScript!=null)
			{
				carScript.enabled = true;
			}
			// Resuming the game leaves audio paused if sound was muted.
			if(isSoundPause)
			{
			AudioListener.pause = true;
			}
			else
			{
				AudioListener.pause = false;
			}
		}
		
		//sound pause and resume
		
		if(!isSoundPause && GUI.Button(new Rect(10,height-100,80,70),string.Empty,pauseSound  ))
		{
			isSoundPause = true;
			AudioListener.pause = true;
		}
		if(isSoundPause && GUI.Button(new Rect(10,height-100,80,70),string.Empty,resumeSound ))
		{
			isSoundPause = false;
			// Unmuting during a pause keeps audio silent until the game resumes.
			if(isPause)
			{
				AudioListener.pause = true;
			}
			else{
				AudioListener.pause = false;
			}
		}
	}
}
