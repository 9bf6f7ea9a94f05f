/*
 * Opens the Android share sheet with a plain-text message: shareText builds an ACTION_SEND intent,
 * adds the subject and body as extras, and starts it from the Unity player's current activity.
 */
using UnityEngine;

public class ShareApp : MonoBehaviour {
	
	private string subject = "Car Cruiser";
	private string body = "https://play.google.com/store/apps/details?id=com.example.carcruiser";

	
	public void shareText () {
		AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
		// Each Intent setter returns the intent, hence the AndroidJavaObject return type on Call.
		intentObject.Call <AndroidJavaObject> ("setAction", intentClass.GetStatic <string> ("ACTION_SEND"));
		intentObject.Call <AndroidJavaObject> ("setType", "text/plain");
		intentObject.Call <AndroidJavaObject> ("putExtra", intentClass.GetStatic <string> ("EXTRA_SUBJECT"), subject);
		intentObject.Call <AndroidJavaObject> ("putExtra", intentClass.GetStatic <string> ("EXTRA_TEXT"), body);
		AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic <AndroidJavaObject> ("currentActivity");
		currentActivity.Call ("startActivity", intentObject);
	}
}
