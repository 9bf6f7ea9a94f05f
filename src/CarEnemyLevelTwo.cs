using UnityEngine;

/// <summary>
/// Same motion as CarEnemy, with its own speed for the second level.
/// </summary>
public class CarEnemyLevelTwo : MonoBehaviour {

	public float speed = 9f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(new Vector3(1, 0, 0) * speed * Time.deltaTime);
	}
}
