/*
 * Draws one top-right button that mutes or unmutes all game audio through AudioListener.pause,
 * swapping between the pause and resume styles.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {
	public int width,height;
	public bool isSoundPause;
	private GameObject pausesoundGameObject;
	private AudioSource steveAudio;
	public GUIStyle pauseSound;
	public Rect pauseSoundR;
	public GUIStyle resumeSound;
	public Rect resumeSoundR;
	// Use this for initialization
	void Start () 
	{
		isSoundPause = false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnGUI(){
		width = Screen.width;
		height = Screen.height;
		
	
		// Both buttons share one rectangle and isSoundPause picks which is drawn, so they act as a
		// single toggle.
		if(!isSoundPause  && GUI.Button(new Rect(width-90,-5,100,100),string.Empty,pauseSound  ))
		{
			isSoundPause = true;
			AudioListener.pause = true;
		}
		if(isSoundPause && GUI.Button(new Rect(width-90,-5,100,100),string.Empty,resumeSound ))
		{
			isSoundPause = false;
			AudioListener.pause = false;
		}
	}
}
