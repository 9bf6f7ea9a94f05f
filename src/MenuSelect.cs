/*
 * Runs the main menu. Each action plays a click, waits 0.3 seconds, pauses the sound, and then
 * loads a scene, quits, or opens the Android share sheet with the subject and store link. Escape
 * quits directly, with no sound.
 */
using UnityEngine;
using System.Collections;

public class MenuSelect : MonoBehaviour {
	
	public AudioSource sound;
	private string subject = "Car Cruiser";
	private string body = "https://play.google.com/store/apps/details?id=com.example.carcruiser";
	// Use this for initialization
	void Start () {
	  Camera.main.aspect = 0.625f;
	}

	public void selectButton(string scene) {
		sound.Play();
		// The delayed action only starts when the click is actually playing.
		if(sound.isPlaying == true)
		{
		 StartCoroutine(waitPlayAbout(scene));
		} 
	}
	public void exit() {
		sound.Play();
		if(sound.isPlaying == true)
		{
		  StartCoroutine(waitExit());
		}      
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
	}
	public void shareText(){
		sound.Play();
		if(sound.isPlaying == true)
		{
		   StartCoroutine(waitShare());
		}
	}
	
	/// <summary>
	/// Builds a text/plain ACTION_SEND intent through the Android Java bridge and starts it from
	/// Unity's current activity. It only works in an Android player.
	/// </summary>
	void openShareSheet() {
             AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
	         AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            // The Intent setters return the intent itself, which is why each call is typed to
            // return AndroidJavaObject.
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
            intentObject.Call<AndroidJavaObject>("setType", "text/plain");
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
        
            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            currentActivity.Call("startActivity", intentObject);
     }
	 IEnumerator waitShare(){
		// The wait uses scaled time, so it only completes while timeScale is above zero; CarScript
		// resets it before returning here.
		yield return new WaitForSeconds(0.3f);
		sound.Pause();
		openShareSheet ();
        
	  	
	}
	
	IEnumerator waitExit() {
		yield return new WaitForSeconds(0.3f);
		sound.Pause();
		Application.Quit ();
	}
	
	IEnumerator waitPlayAbout (string scene){
		yield return new WaitForSeconds(0.3f);
		sound.Pause();
		Application.LoadLevel(scene);
	}
	
}
