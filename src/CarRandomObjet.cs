/*
 * Every delayTime seconds (0.46 by default) it instantiates one of cars 0 to 12 at a random x
 * between -1.2 and 1.3, using the spawner's height and rotation.
 */
using UnityEngine;

public class CarRandomObjet : MonoBehaviour {
	
	public GameObject[] cars;
	private float timer;
	private  int carNo;
	public float mosPos = 2.2f;
	public float delayTime = 0.46f;
	// Use this for initialization
	void Start () {
		timer = delayTime;
	}
	
	// Update is called once per frame
	void Update () {
		timer -= Time.deltaTime;
		// timer is reset to delayTime after each spawn, so at most one car appears per frame
		// however long a frame takes.
		if(timer <= 0) 
		{ 
			Vector3 spawnPos = new Vector3(Random.Range(-1.2f,1.3f),transform.position.y,transform.position.z); 
			carNo = Random.Range(0,13);
			Instantiate(cars[carNo],spawnPos,transform.rotation); 
			timer = delayTime;
		}
	}
	
	
}
