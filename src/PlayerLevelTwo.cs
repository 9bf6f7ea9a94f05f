/*
 * Drives the level-two player car. Each frame it adds to the score while scoring is on, drains
 * fuel, steers from the device's sideways tilt and counts down a 121-second timer, loading another
 * scene when the fuel, the timer or the lives run out. A traffic hit either costs a life and
 * starts a freeze-and-respawn coroutine pair, or, with no lives left, starts a pair that loads a
 * scene chosen by the vehicle's tag. Those pairs and the level-end pair set Time.timeScale to 0
 * and share stopDelay as their countdown.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

public class PlayerLevelTwo : MonoBehaviour {
	public int counter=0;
	public Stats health;
	bool isScoreStop=false;
	private float startTime=0;
	private float ellapsedTime;
	private Vector3 movement;
	public float carSpeed = 20.0f;
	/// <summary>
	/// Lives left before a crash is fatal: with 2, the first two crashes respawn the car and the
	/// third loads a death scene.
	/// </summary>
	int carlife = 2;
	/// <summary>
	/// Countdown shared by all the freeze coroutines; each one counts it down to zero and then
	/// resets it.
	/// </summary>
	private int stopDelay = 100;
	float endTime;
	string timerFormatted;
	private Text showScoreText;
	private Text timerText;
	public AudioManager am;
	void Awake()
	{
		health.Initialise();
		HeartScript.heartsState=3;
	}

	// Use this for initialization
	void Start () {
		am.carBackSound.Play();
		showScoreText = GameObject.Find("Text").GetComponent<Text>();
		timerText  =GameObject.Find("TimerText").GetComponent<Text>();
		Screen.sleepTimeout=SleepTimeout.NeverSleep;  //system does not sleeps
		startTime = Time.time;
		
	}
	
	// Update is called once per frame
	void Update () {
		if(isScoreStop == false){
			// Adds 5 per frame, so the score grows with frame rate, and the running value is saved
			// under CounterLevelTwo every frame.
			counter = counter + 5;
			PlayerPrefs.SetInt("CounterLevelTwo",counter);
			showScoreText.text=counter.ToString();
		}
		// Fuel drains 3 a second of game time, so a full tank of 100 lasts about 33 seconds.
		health.CurrentVal-=3f*Time.deltaTime;
		
		//Player Code
		
		movement=new Vector3(Input.acceleration.x,0,0);
		transform.Translate(movement*carSpeed*Time.deltaTime);
		Vector3 pos = transform.position;
		// Keeps the car on the road: an x of 1.2 becomes 0.9.
		pos.x = Mathf.Clamp(pos.x, -0.9f, 0.9f);
		transform.position = pos;
		
		// CurrentVal is clamped at 0, so this fires once the fuel is fully drained.
		if(health.CurrentVal <=0)
		{
			Application.LoadLevel("FuelLevel2Scene");
		}
		
		ellapsedTime = Time.time - startTime;
		// Example: 30.4 seconds in, endTime is 90.6 and the label reads 00:01:30.
		endTime = 121 - ellapsedTime;
		System.TimeSpan t = System.TimeSpan.FromSeconds(endTime);
			// Only show to the nearest second
		timerFormatted = string.Format("{0:D2}:{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds);
		timerText.text = timerFormatted;

		// The cast truncates toward zero, so end first reaches 0 when endTime drops below 1, about
		// 120 seconds in.
		int end = (int)endTime;
		// isScoreStop, set here, keeps the level's end from starting again before the scene loads.
		if(end <= 0 && !isScoreStop)
		{
			isScoreStop = true;
			am.carCrashSound.Play();
			StartCoroutine( LevelDelayScreen("CongratulationLevelTwoScene"));
		}
		
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// A crash or the level's end may have frozen time, and the menu's waits need it running.
			Time.timeScale = 1;
			Application.LoadLevel("MenuScene");
		}

	}
	void OnGUI(){
		
	}
	void OnCollisionEnter2D(Collision2D col){
		
		if(col.gameObject.tag == "CarEnemy" || col.gameObject.tag == "bike" || col.gameObject.tag == "cementtruck" || col.gameObject.tag == "truck" || col.gameObject.tag == "auto"
		  || col.gameObject.tag == "ambulance")
		{
			if(carlife > 0)
			{
				
				HeartScript.heartsState =  HeartScript.heartsState-1;
				
				// Each crash costs 10 fuel and tilts the car 17 degrees until the respawn resets
				// its rotation.
				health.CurrentVal-=10f;
				transform.rotation = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z + 17f);
				isScoreStop = true;
				am.carCrashSound.Play();
				StartCoroutine(DieAndRespawn(col));
			}
			else
			{
				if(col.gameObject.tag == "CarEnemy")
				{
					isScoreStop = true;
					am.carCrashSound.Play();
					StartCoroutine( DeathDelayScreen("CarLevel2Scene"));
				}
				if(col.gameObject.tag == "bike"){
					
					isScoreStop = true;
				am.carCrashSound.Play();
				StartCoroutine( DeathDelayScreen("BikeSceneLevelTwo"));
				}
				if(col.gameObject.tag == "cementtruck"){
					
					isScoreStop = true;
					am.carCrashSound.Play();
					StartCoroutine( DeathDelayScreen("CementTruckDyingScreenLevelTwo"));
				}
				if(col.gameObject.tag == "truck"){
					
					isScoreStop = true;
					am.carCrashSound.Play();
					StartCoroutine( DeathDelayScreen("PlaneTruckDyingScreenLevelTwo"));
					
				}
				if(col.gameObject.tag == "auto"){
					
					isScoreStop = true;
					am.carCrashSound.Play();
					StartCoroutine( DeathDelayScreen("AutoLevel2Scene"));
				}
				if(col.gameObject.tag == "ambulance"){
					isScoreStop = true;
					am.carCrashSound.Play();
					StartCoroutine( DeathDelayScreen("AmbulanceLevel2Scene"));
				}
			}
		}
		if(col.gameObject.tag == "fuel"){
			am.fuel.Play();
			// Adds the missing amount, which fills the tank: 40 of 100 gains 60.
			health.CurrentVal += health.MaxVal - health.CurrentVal;
			Destroy(col.gameObject);
		}
	}
	IEnumerator DieAndRespawn(Collision2D other)
	{
		yield return new WaitForSeconds(0);
		carlife = carlife -1 ;
		Time.timeScale = 0;
		StartCoroutine(startAndStopCar(other));
	}

	IEnumerator startAndStopCar(Collision2D colOther)
	{
		// Counts stopDelay from 100 to 0, one step per resume. Only then does time restart, the
		// hit vehicle get removed and the car get set upright at (0, -3.8).
		while(stopDelay >0)
		{
			stopDelay --;
			yield return new WaitForSeconds(0);
			print("coming inside"+stopDelay);
		}
		if(stopDelay == 0) 
		{
			stopDelay= 100;
			Time.timeScale = 1;
			isScoreStop = false;
			
			Destroy(colOther.gameObject);
			transform.position  = new Vector3(0,-3.8f, 0);
			transform.rotation = Quaternion.identity;
		}
	}
	IEnumerator DeathDelayScreen(string scene)
	{
		yield return new WaitForSeconds(0);
		Time.timeScale = 0;
		StartCoroutine(waitDeathScreen(scene));
	}
	IEnumerator waitDeathScreen(string scene)
	{
		while(stopDelay >0)
		{
			stopDelay --;
			yield return new WaitForSeconds(0);
		}
		if(stopDelay == 0)
		{
			stopDelay = 100;
			Time.timeScale = 1;
			am.carCrashSound.Stop();
			isScoreStop = false;
			Application.LoadLevel(scene);
		}
	}
	IEnumerator LevelDelayScreen(string scene)
	{
		yield return new WaitForSeconds(0);
		Time.timeScale = 0;
		StartCoroutine(waitScreen(scene));
		
	}
	
	IEnumerator waitScreen(string scene)
	{
		while(stopDelay > 0)
		{
			stopDelay--;
			yield return new WaitForSeconds(0);
		}
		if(stopDelay == 0)
		{
			stopDelay = 200;
			Time.timeScale = 1;
			isScoreStop = false;
			Application.LoadLevel(scene);
		}
	}
}
