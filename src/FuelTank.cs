using UnityEngine;

public class FuelTank : MonoBehaviour {
	public float speed = 10f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(new Vector3(0, -1, 0) * speed * Time.deltaTime);
	}
	void OnCollisionEnter2D(Collision2D col){
		if (col.gameObject.tag == "CarEnemy"  ) {
			Destroy(col.gameObject);
		}
	
	}
	
}
