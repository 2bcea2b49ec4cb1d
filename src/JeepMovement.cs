/*
 * Drives the jeep forward and steers it each physics step, using the keyboard axis on the Windows
 * player and editor and the accelerometer tilt on Android, iPhone and WP8. A turn shifts x by 0.1
 * units per step and leans the yaw toward it by 0.25 degrees per step, up to 5 degrees either way;
 * with no input the yaw returns to zero at once.
 */
using UnityEngine;

public class JeepMovement : MonoBehaviour
{
		private Vector3 jeepRotation;
		private float rotation;

		// Use this for initialization
		void Start ()
		{
				jeepRotation = new Vector3 (0, 0.25f, 0);
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
	
		void FixedUpdate ()
		{
				// Velocity is overwritten every step, so speed is always 30 on z and zero on x and
				// y; sideways motion comes only from MovePosition.
				rigidbody.velocity = new Vector3 (0, 0, 30.0f);
		
				if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor) {
						if (Input.GetAxis ("Horizontal") > 0.0f) {
								rotation = 0;
								rigidbody.MovePosition (new Vector3 (rigidbody.position.x + 0.1f, rigidbody.position.y, rigidbody.position.z));
								// Yaw grows 0.25 degrees per step, from a left tilt (355 and up) too, and is clamped at 5.
								if (transform.eulerAngles.y < 5.0f || transform.eulerAngles.y >= 355) {
										transform.eulerAngles += jeepRotation;
										print ("roataion");
								} else {
										transform.eulerAngles = new Vector3 (0, 5, 0);
								}
						} else if (Input.GetAxis ("Horizontal") < 0.0f) {
								rigidbody.MovePosition (new Vector3 (rigidbody.position.x - 0.1f, rigidbody.position.y, rigidbody.position.z));
								// eulerAngles.y reads back between 0 and 360, so leaning left from
								// 0 goes to 359.75, 359.5 and on; once it reaches 355 the test
								// fails and the yaw is pinned at -5, which reads back as 355.
								if (transform.eulerAngles.y <= 5 || transform.eulerAngles.y > 355) {
										transform.eulerAngles -= jeepRotation;
								} else {
										transform.eulerAngles = new Vector3 (0, -5, 0);
								}
						} else {
								transform.eulerAngles = new Vector3 (0, 0, 0);
						}
				}
		
				if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WP8Player) {
						print ("In android");
						// Tilt between -0.1 and 0.1 counts as no input and straightens the jeep.
						if (Input.acceleration.x > 0.1f) {
								rigidbody.MovePosition (new Vector3 (rigidbody.position.x + 0.1f, rigidbody.position.y, rigidbody.position.z));
								if (transform.eulerAngles.y < 5.0f || transform.eulerAngles.y >= 355) {
										transform.eulerAngles += jeepRotation;
										print ("roataion");
								} else {
										transform.eulerAngles = new Vector3 (0, 5, 0);
								}
						} else if (Input.acceleration.x < -0.1f) {
								rigidbody.MovePosition (new Vector3 (rigidbody.position.x - 0.1f, rigidbody.position.y, rigidbody.position.z));
								if (transform.eulerAngles.y <= 5 || transform.eulerAngles.y > 355) {
										transform.eulerAngles -= jeepRotation;
								} else {
										transform.eulerAngles = new Vector3 (0, -5, 0);
								}
						} else {
								transform.eulerAngles = new Vector3 (0, 0, 0);
						}
				}
		}
}
