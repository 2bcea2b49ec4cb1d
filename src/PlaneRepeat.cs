/*
 * Recycles a row of ground segments. Each physics step it raycasts down from this object, and when
 * the hit collider's parent is a segment not yet handled, it moves the segment before that one in
 * the array forward by 37.75 times the segment count; segment 0 moves the last one.
 */
using UnityEngine;

public class PlaneRepeat : MonoBehaviour
{
		public GameObject[] Plane_Object;
		/// <summary>
		/// One flag per segment records which one last triggered a move, so each segment moves
		/// another only once per pass; Start sizes it to the segment array.
		/// </summary>
		private bool[] Switch = { true, false, false, false, false, false, false};
	
		// Use this for initialization
		void Start ()
		{
				// Resize keeps the leading flags and either pads with false or cuts the array to
				// the segment count.
				System.Array.Resize (ref Switch, Plane_Object.Length);
		}

		void FixedUpdate ()
		{
		
				RaycastHit hit;
		
				if (Physics.Raycast (transform.position, -Vector3.up, out hit, Mathf.Infinity)) {
						if (hit.collider.transform.gameObject.tag != "Obstacles") {
								// Segments are matched by name through the collider's parent, so
								// names must be unique and colliders must sit on direct children.
								if (hit.collider.transform.parent.name.Equals (Plane_Object [0].name) && !Switch [0]) {
					
										// With 7 segments the move is 37.75 × 7 = 264.25 units on
										// z.
										Plane_Object [Plane_Object.Length - 1].transform.position = new Vector3 (Plane_Object [Plane_Object.Length - 1].transform.position.x, Plane_Object [Plane_Object.Length - 1].transform.position.y, Plane_Object [Plane_Object.Length - 1].transform.position.z + (37.75f * Plane_Object.Length));
										Switch [0] = true;
					
										for (int i=1; i<Plane_Object.Length; i++) {
												Switch [i] = false;
										}

								} else {
										for (int i=1; i<Plane_Object.Length; i++) {
												if (hit.collider.transform.parent.name.Equals (Plane_Object [i].name) && !Switch [i]) {
						
														Plane_Object [i - 1].transform.position = new Vector3 (Plane_Object [i - 1].transform.position.x, Plane_Object [i - 1].transform.position.y, Plane_Object [i - 1].transform.position.z + (37.75f * Plane_Object.Length));
														Switch [i] = true;
						
														for (int j=0; j<Plane_Object.Length; j++) {
																if (j != i) {
																		Switch [j] = false;
																}
														}
												}
										}
								}
						}
				}
		}
}
