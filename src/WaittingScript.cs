/*
 * Runs the same start countdown for level two. Start finds the ScrollLevelTwo road, the
 * PlayerLevelTwo car and the traffic spawner by object name and disables them. GetReady steps the
 * shown image through 3, 2, 1 and GO at 0.8-second intervals, then enables all three. Because the
 * car script is off until then, its scoring, fuel drain and steering wait for the countdown.
 */
using UnityEngine;
using System.Collections;

public class WaittingScript : MonoBehaviour {

	private GUIStyle guiStyle;
	private bool showCountdown = false;
	
	private PlayerLevelTwo carScript;
	CarRandomObjectLvelTwoScript  carRandomObjet;
	ScrollLevelTwo scrollLevelTwo;
	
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
		// Started in Awake so the countdown begins with the scene; its waits use scaled time, so a
		// timeScale of 0 would hold it.
		StartCoroutine(GetReady());
	}
	// Use this for initialization
	void Start () 
	{
		
		Camera.main.aspect = 0.625f;
		carRandomObjet = GameObject.Find("CarRandomObject").GetComponent<CarRandomObjectLvelTwoScript>();
		carScript = GameObject.Find("PlayerLevelTwoCar").GetComponent<PlayerLevelTwo>();
		scrollLevelTwo = GameObject.Find("TrackForCar").GetComponent<ScrollLevelTwo>();
		scrollLevelTwo.enabled = false;
		carScript.enabled = false;
		carRandomObjet.enabled = false;
	}

	// Update is called once per frame
	void Update () {
	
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
		scrollLevelTwo.enabled = true;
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
				// The GO image sits 10 pixels to the right of the digits.
				GUI.Button(new Rect(Screen.width/2-70,Screen.height/2-55,180,140),string.Empty,go );
			}
		}
	}
}
