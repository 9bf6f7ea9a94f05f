/*
 * On Start, it initialises AdMob, creates a smart banner at the bottom centre, and passes status
 * to hideBanner.
 */
using UnityEngine;

public class GoogleAds : MonoBehaviour {
 
 public bool status;
	// Use this for initialization
	public void Start () {
		requestAds(status);
	}
	public void requestAds(bool state){
		
	  AdMobAndroid.init("YOUR_ADMOB_AD_UNIT_ID");
	  AdMobAndroid.createBanner(AdMobAndroidAd.SmartBanner, AdMobAdPlacement.BottomCenter);
	  AdMobAndroid.hideBanner(state);
	}
	
}
