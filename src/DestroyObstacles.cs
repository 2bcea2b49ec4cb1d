/*
 * Removes an obstacle once it leaves every camera's view or drops 30 units behind the vehicle
 * JeepPower marks active, and plays the jeep sound when that vehicle's box or wheel colliders hit
 * it.
 */
using UnityEngine;

public class DestroyObstacles : MonoBehaviour
{
		private GameObject Player;
		private GameObject Jeep;

		// Use this for initialization
		void Start ()
		{
				if (JeepPower.Player_On) {
						Player = GameObject.Find ("Player");
				} else if (JeepPower.Jeep_On) {
						Player = GameObject.Find ("Jeep");
				}
		}
	
		void OnBecameInvisible ()
		{
				Destroy (gameObject);
		}
	
		// Update is called once per frame
		void Update ()
		{
				// With the vehicle at z 100, an obstacle at z 69 is removed.
				if (transform.position.z < Player.transform.position.z - 30.0f) {
						Destroy (gameObject);
				}
		}
	
		void OnCollisionEnter (Collision other)
		{
				if (other.collider.gameObject.tag == "BoxColliders" || other.collider.gameObject.tag == "WheelColliders") {
						print ("Colliding Obstacle" + other.collider.gameObject.tag);
						SoundPlayScript.Instance.PlayJeepSound ();
				}
		}
}
