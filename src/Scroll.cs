using UnityEngine;

public class Scroll : MonoBehaviour {

	public AudioManager am;
	public float speed = 0.7f;
	// Use this for initialization
	void Start () {	
		am.carBackSound.Play();
	}
	
	// Update is called once per frame
	void Update () {
		// Offset is computed from total elapsed time instead of accumulated, so the road cannot
		// drift; speed sets texture repeats per second.
		Vector2 offset = new Vector2(0, Time.time *speed );   //if we reverse the road then play with this increment
		renderer.material.mainTextureOffset = offset;
	}
}
