using UnityEngine;

public class ScreenEnemy : MonoBehaviour {

	// Update is called once per frame
	void Update () 
	{
		// Pins the object inside the camera view by clamping its viewport position to 0..1.
		Vector3 pos = Camera.main.WorldToViewportPoint(transform.position);
		
		pos.x = Mathf.Clamp01(pos.x);
		pos.y = Mathf.Clamp01(pos.y);
		
		transform.position = Camera.main.ViewportToWorldPoint(pos);
	}
}
