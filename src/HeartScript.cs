/*
 * Shows the remaining lives by setting the GUITexture each frame from the static heartsState,
 * which CarScript resets and lowers. Any value outside 1 to 3 leaves the last image shown.
 */
using UnityEngine;

public class HeartScript : MonoBehaviour {
     public static int heartsState;
	 public GUITexture image;
	 public Texture2D fullLifeImage;
	 public Texture2D oneLifeImage;
	 public Texture2D twoLifeImage;
	
	// Update is called once per frame
	void Update () {
		if (heartsState == 3) {

			image.texture = fullLifeImage;
		} 
		if (heartsState == 2) {
			
			
			image.texture = twoLifeImage;
		}
		if (heartsState == 1) {
			
			  
			image.texture = oneLifeImage;
		}
	}
}
