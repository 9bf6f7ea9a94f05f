using UnityEngine;

/// <summary>
/// Moves along its local x axis, so the travel direction depends on the rotation it was spawned
/// with.
/// </summary>
public class CarEnemy : MonoBehaviour {
	public float speed = 9f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(new Vector3(1, 0, 0) * speed * Time.deltaTime);
	}
}
