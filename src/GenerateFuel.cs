/*
 * Creates a fuel prefab every 8 seconds, starting 8 seconds after Start; it is invoked by name, so
 * CreateObstacle must keep that name.
 */
using UnityEngine;

public class GenerateFuel : MonoBehaviour {
	
	
	public GameObject fuel;
	// Use this for initialization
	void Start () {
		
		InvokeRepeating("CreateObstacle",8,8);
		
	}
	
	void CreateObstacle () {
		Instantiate(fuel);
	}
}
