/*
 * Drives the player car and runs level one: a per-frame score, a fuel drain, tilt steering and a
 * 124-second countdown, with a win when it reaches zero. Hits from tagged traffic first cost a
 * life, then end the run on a death scene chosen by tag. The score goes to PlayerPrefs every
 * frame, so the death and completion screens can show it. Crash, death and level-end pauses all
 * freeze time and then count down the shared stopDelay before resuming or loading a scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CarScript : MonoBehaviour {
	public float carSpeed = 20f;
	public  int counter ;
	/// <summary>
	/// Hits allowed before the next one is fatal; with 2, the third hit loads a death scene.
	/// </summary>
	private  int carlife = 2;
	public Stats health;
	private bool isScoreStop;
	/// <summary>
	/// Shared by all three wait loops, which count it down to 0 and then restore it, so only one of
	/// them should run at a time.
	/// </summary>
	private int stopDelay = 100;
	private float startTime;
	private float ellapsedTime;
	private float endTime;
	private string timerFormatted;
	public Text showScoreText;
	private Text timerText;
	public AudioManager am;
	void Awake () {
		// Reset here, before any Start runs, so HeartScript shows full hearts; each absorbed hit
		// lowers it to 2 and then 1.
		HeartScript.heartsState = 3;
		health.Initialise();
		startTime = Time.time;
	}

	// Use this for initialization
	void Start ()
	{  
		showScoreText = GameObject.Find ("Text").GetComponent<Text> ();
		timerText= GameObject.Find("TimerText").GetComponent<Text>();
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	// Update is called once per frame
	void Update () { 
	
		if(!isScoreStop){
			// Adds 5 per frame rather than per second, so the score depends on frame rate.
			counter = counter + 5;
			PlayerPrefs.SetInt ("CounterLevelOne", counter);
			showScoreText.text = counter.ToString();
		}
		// Drains 3 a second of game time, so a full tank lasts about 33 seconds and none goes while
		// time is frozen.
		health.CurrentVal -= 3f * Time.deltaTime;
		// Only the accelerometer's x tilt steers; at carSpeed 20, a tilt of 0.1 moves the car 2
		// units a second sideways.
		Vector3 movement = new Vector3(Input.acceleration.x, 0, 0);
		transform.Translate(movement* carSpeed * Time.deltaTime);
		 Vector3 PlayerPos = transform.position;
		 // Keeps the car within x -1.3 to 1.3, which roughly matches the lane range the spawners
		 // use.
		 PlayerPos.x = Mathf.Clamp(PlayerPos.x, -1.3f, 1.3f);
		 transform.position = PlayerPos;
		 if(health.CurrentVal <= 0) {
			Application.LoadLevel ("FuelLevel1Scene");	
		 }
		
		ellapsedTime = Time.time - startTime;
		// The countdown is measured from Awake; after 4 seconds endTime is 120, which formats as
		// 00:02:00.
		endTime = 124 - ellapsedTime;
		System.TimeSpan t = System.TimeSpan.FromSeconds( endTime );
		timerFormatted = string.Format("{0:D2}:{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds);
		timerText.text = timerFormatted;
		int end = (int) endTime;
		// isScoreStop, set here, keeps the level's end from starting again before the scene loads.
		if(end <= 0 && !isScoreStop)
		{
			PlayerPrefs.SetInt ("Level", 1);
			isScoreStop = true;
			am.carCrashSound.Play();
			StartCoroutine(LevelDelayScreen("CongratulationLevelOneScene"));
		}
		
		
		
		
		if(Input.GetKeyDown(KeyCode.Escape)){
			// A crash or the level's end may have frozen time, and the menu's waits need it running.
			Time.timeScale = 1;
			Application.LoadLevel("MenuScene");
		}
		
	}
	
	
	void OnGUI()
	{
	
	}
	
	
	void OnCollisionEnter2D(Collision2D col){
		if (col.gameObject.tag == "CarEnemy" || col.gameObject.tag == "bike"  ||  col.gameObject.tag == "cementtruck"  || col.gameObject.tag == "truck"  || col.gameObject.tag == "auto"  || col.gameObject.tag == "ambulance"  ) {
			// A hit that still has a life tilts the car 17 degrees, takes 10 fuel and freezes
			// play, and then DieAndRespawn puts the car back.
			if(carlife > 0)
			{
				carlife = carlife -1;
				HeartScript.heartsState--;
				health.CurrentVal  -= 10;
				transform.rotation = Quaternion.Euler(transform.eulerAngles.x,transform.eulerAngles.y,transform.eulerAngles.z+17);
				isScoreStop = true;
				am.carCrashSound.Play();
				StartCoroutine(DieAndRespawn(col));
			}
			else{
				// With no lives left, the death scene depends on which vehicle tag was hit.
				if (col.gameObject.tag == "CarEnemy" )
				{
					isScoreStop = true;
					am.carCrashSound.Play();
					StartCoroutine(DeathDelayScreen("CarLevel1Scene"));
				}
				
				if (col.gameObject.tag == "bike" )
				{
					isScoreStop = true;
					am.carCrashSound.Play();
					StartCoroutine(DeathDelayScreen("BikeScene"));
				}
				if (col.gameObject.tag == "cementtruck" )
				{
					isScoreStop = true;
					am.carCrashSound.Play();
					StartCoroutine(DeathDelayScreen("CementTruckDyingScreen"));
				}
				if (col.gameObject.tag == "truck" )
				{
					isScoreStop = true;
					am.carCrashSound.Play();
					StartCoroutine(DeathDelayScreen("PlaneTruckDyingScreen"));
				}
				if (col.gameObject.tag == "auto" )
				{
					isScoreStop = true;
					am.carCrashSound.Play();
					StartCoroutine(DeathDelayScreen("AutoLevel1Scene"));
				}
				if (col.gameObject.tag == "ambulance" )
				{
					isScoreStop = true;
					am.carCrashSound.Play();
					StartCoroutine(DeathDelayScreen("AmbulaceLevel1Scene"));
				}
			}
		}
		
		if(col.gameObject.tag == "fuel")
		{
			am.fuel.Play();
			// Adds the gap to MaxVal, which refills the tank: at 40 of 100, 60 is added.
			health.CurrentVal += health.MaxVal - health.CurrentVal;
			Destroy(col.gameObject);
		}
	}
	
	IEnumerator DieAndRespawn(Collision2D other) {
		// A zero wait delays the freeze until after this collision callback has returned.
		yield return new WaitForSeconds (0f);
		Time.timeScale = 0;
		StartCoroutine(startAndStopCar(other));

	}
	
	IEnumerator startAndStopCar(Collision2D colOther){
		// The freeze lasts one loop pass per stopDelay count, with each pass yielding a
		// zero-second wait.
		while(stopDelay > 0)
			{
				stopDelay--;
				yield return new WaitForSeconds (0);
			}
		if(stopDelay == 0){
			stopDelay = 100;
			Time.timeScale = 1;
			am.carCrashSound.Stop();
			isScoreStop = false;
			// The car that was hit is removed, so the respawned player does not collide with it
			// again at once.
			if(colOther.gameObject != null){
				Destroy(colOther.gameObject);
			}
			// Respawns the car at centre x -4.3 y and straightens the crash tilt.
			transform.position = new Vector3(0f,-4.3f,0f);
			transform.rotation = Quaternion.identity;
		}
	}
	
	IEnumerator DeathDelayScreen(string scene){
			yield return new WaitForSeconds (0f);
			Time.timeScale = 0;
			StartCoroutine(waitDeathScreen(scene));
	}
	IEnumerator waitDeathScreen(string scene){
		  while(stopDelay > 0)
			{
				stopDelay--;
				yield return new WaitForSeconds (0);
			}
		if(stopDelay == 0){
			stopDelay = 100;
			Time.timeScale = 1;
			am.carCrashSound.Stop();
			isScoreStop = false;
			// Time is resumed and score counting is restored before the scene loads, so the next
			// scene starts unfrozen.
			Application.LoadLevel(scene);
	  	}
	}
	
	IEnumerator LevelDelayScreen(string scene){
			yield return new WaitForSeconds (0f);
			Time.timeScale = 0;
			StartCoroutine(waitScreen(scene));
	}
	IEnumerator waitScreen(string scene){
		  while(stopDelay > 0)
			{
				stopDelay--;
				yield return new WaitForSeconds (0);
			}
		if(stopDelay == 0){
			stopDelay = 200;
			Time.timeScale = 1;
			isScoreStop = false;
			Application.LoadLevel(scene);
	  	}
	}
}
