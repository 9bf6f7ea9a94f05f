using UnityEngine;

public class DestroyGoogleAds : MonoBehaviour {

	// Use this for initialization
	void Start () {
	 
	  // Removes any banner created on earlier screens.
	  AdMobAndroid.destroyBanner();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
