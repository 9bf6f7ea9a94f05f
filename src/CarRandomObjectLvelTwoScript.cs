/*
 * Every delayTime seconds it spawns one randomly chosen car prefab at a random x between -1.05 and
 * 1.1, using the spawner's own y, z and rotation.
 */
using UnityEngine;

public class CarRandomObjectLvelTwoScript : MonoBehaviour {
	public GameObject[] cars;
	private float timer;
	private  int carNo;
	public float mosPos = 2.2f;
	public float delayTime = 0.5f;
	// Use this for initialization
	void Start () {
		timer = delayTime;
	}
	
	// Update is called once per frame
	void Update () {
		timer -= Time.deltaTime;
		if(timer <= 0) 
		{ 
			Vector3 spawnPos = new Vector3(Random.Range(-1.05f,1.1f),transform.position.y,transform.position.z); 
			// The integer overload of Random.Range excludes 13, so indices run 0 to 12 and cars
			// needs at least 13 entries.
			carNo = Random.Range(0,13);
			Instantiate(cars[carNo],spawnPos,transform.rotation); 
			timer = delayTime;
		}
		
	}
}
