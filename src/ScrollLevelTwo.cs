using UnityEngine;

public class ScrollLevelTwo : MonoBehaviour {

	public AudioManager am;
	public float speed = 0.7f;
	// Use this for initialization
	void Start () {	
		am.carBackSound.Play();
	}
	
	// Update is called once per frame
	void Update () {
		// Offset is computed from total elapsed time, so the scroll jumps ahead on enable rather
		// than resuming where it stopped.
		Vector2 offset = new Vector2(0, Time.time *speed );   //if we reverse the road then play with this increment
		renderer.material.mainTextureOffset = offset;
	}
}
