/*
 * Holds level one at the start behind a 3, 2, 1, GO countdown. Start disables the road scroll, the
 * player car and the traffic spawner. The coroutine started in Awake advances the countdown every
 * 0.8 seconds, and after the fourth wait, 3.2 seconds in, it enables all three again. OnGUI shows
 * the image for the current step, and Update keeps this object inside the camera's view.
 */
using UnityEngine;
using System.Collections;

public class WaitingLevelOne : MonoBehaviour {
	private bool showCountdown = false;
	CarScript carScript ;
	CarRandomObjet  carRandomObjet;
	Scroll scroll;
	
	public GUIStyle three;
	public Rect threeR;
	public GUIStyle two;
	public Rect twoR;
	public GUIStyle one;
	public Rect oneR;
	public GUIStyle go;
	public Rect goR;
	
	string countdown = string.Empty;
	void Awake()
	{
		// The coroutine runs only until its first wait here, so Start has found the three scripts
		// before the coroutine enables them.
		StartCoroutine(GetReady());
	}
	// Use this for initialization
	void Start () 
	{
		
		Camera.main.aspect = 0.625f;
		carRandomObjet = GameObject.Find("CarRandomObject").GetComponent<CarRandomObjet>();
		carScript = GameObject.Find("PlayerCar").GetComponent<CarScript>();
		scroll = GameObject.Find("TrackCarLevelOne").GetComponent<Scroll>();
		scroll.enabled = false;
		carScript.enabled = false;
		carRandomObjet.enabled = false;
	}

	void Update () 
	{
		//for ensuring dialogue box not goes beyond the sides
		Vector3 dialogPos = Camera.main.WorldToViewportPoint(transform.position);
		// Clamping the viewport position to 0..1 moves an off-screen object back onto the nearest
		// edge.
		dialogPos.x = Mathf.Clamp01(dialogPos.x);
		dialogPos.y = Mathf.Clamp01(dialogPos.y);
		transform.position = Camera.main.ViewportToWorldPoint(dialogPos);
	}
	IEnumerator GetReady()
	{
		
		showCountdown= true;
		countdown = "3";
		yield return new WaitForSeconds(0.8f);
		countdown = "2";
		yield return new WaitForSeconds(0.8f);
		countdown = "1";
		yield return new WaitForSeconds(0.8f);
		countdown = "GO!";
		yield return new WaitForSeconds(0.8f);
		showCountdown = false;
		countdown = string.Empty;
		scroll.enabled = true;
		carScript.enabled = true;
		carRandomObjet.enabled = true;
	}
	void OnGUI()
	{
		if(showCountdown)
		{
			if(countdown.Equals("3"))
			{
				GUI.Button(new Rect(Screen.width/2-80,Screen.height/2-55,180,140),string.Empty,three );
			}
			if(countdown.Equals("2"))
			{
				GUI.Button(new Rect(Screen.width/2-80,Screen.height/2-55,180,140),string.Empty ,two);
			}
			if(countdown.Equals("1"))
			{
				GUI.Button(new Rect(Screen.width/2-80,Screen.height/2-55,180,140),string.Empty,one );
			}
			if(countdown.Equals("GO!"))
			{
				GUI.Button(new Rect(Screen.width/2-70,Screen.height/2-55,180,140),string.Empty,go );
			}
		}
	}
}
