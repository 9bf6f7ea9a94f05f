/*
 * Draws two IMGUI toggle buttons at the bottom of the screen: the right one pauses the game and
 * the left one mutes sound. Pausing stops time, mutes the listener and disables CarScript. Each
 * release checks the other toggle, so audio is unmuted only when the game is neither paused nor
 * muted.
 */
using UnityEngine;

public class PauseAndResume : MonoBehaviour {
	 public int  width;
	 public int  height;
     public bool  isPause;
	 public GUIStyle pause;
     public Rect  pauseR;
     public GUIStyle resume;
     public Rect  resumeR;
	 public int  pauseScore;
	 private CarScript carScript;
	 public bool isSoundPause;
 
	 public GUIStyle pauseSound;
     public Rect  pauseSoundR;
     public GUIStyle resumeSound;
     public Rect  resumeSoundR;
	// Use this for initialization
	void Start () {
		isPause = false;
		// If PlayerCar is missing, carScript stays null, and the null checks below skip it.
		carScript = GameObject.Find("PlayerCar").GetComponent<CarScript>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	 void OnGUI()
     {
        // The buttons are placed from the current screen size on every GUI pass: 80 by 70, 90 px
        // from the right and 100 from the bottom. On an 800 by 1280 screen, that puts the pause
        // button at 710, 1180.
        width = Screen.width;
        height = Screen.height;
        // Check if the game is not paused and create the PAUSE button
        if (!isPause && GUI.Button(new Rect(width - 90, height - 100, 80, 70), "", pause))
        {
            isPause = true;
			AudioListener.pause = true;
			if(carScript != null){
				// Disabling CarScript stops its Update, which halts the per-frame score that a
				// zero timeScale alone would not stop.
				carScript.enabled = false;

			}
            Time.timeScale = 0;
        }
         
        // Create the RESUME button
        if (isPause && GUI.Button(new Rect(width - 90, height - 100, 80, 70), "", resume))
        {
            isPause = false;
            Time.timeScale = 1;
			if(carScript != null){
				carScript.enabled = true;
			
			}
			// Resuming play leaves audio muted if the sound toggle is off.
			if(isSoundPause){
				AudioListener.pause = true;
			}else{
				AudioListener.pause = false;
			}
 				
        }
		
		//------------Sound-----------
		
        // Create the PAUSE button
        if (!isSoundPause && GUI.Button(new Rect(10,height - 100, 80, 70), "", pauseSound))
        {
            isSoundPause = true;
			AudioListener.pause = true;
        }
         
        // Create the RESUME button
        if (isSoundPause && GUI.Button(new Rect(10,height - 100, 80, 70), "", resumeSound))
        {
            isSoundPause = false;
			// Unmuting the sound keeps audio silent while the game is still paused.
			if(isPause){
				AudioListener.pause = true;
			}else{
				AudioListener.pause = false;
			}
				
        }
		
		//-----------SoundEnds
		
     }
}
