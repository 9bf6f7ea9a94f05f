/*
 * Removes any traffic vehicle or fuel can that collides with this object, matched by tag.
 * Colliders with any other tag are left in place.
 */
using UnityEngine;

public class EnemyDestroyed : MonoBehaviour {

	void OnCollisionEnter2D(Collision2D col)
	{
 			 if (col.gameObject.tag == "CarEnemy" || col.gameObject.tag == "bike" || col.gameObject.tag == "cementtruck"  || col.gameObject.tag == "truck" || col.gameObject.tag == "auto"  || col.gameObject.tag == "ambulance") {
				Destroy(col.gameObject);
			}
		    if (col.gameObject.tag == "fuel") {
				Destroy(col.gameObject);
			}
	}
}
