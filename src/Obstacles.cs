using UnityEngine;

/// <summary>
/// Spawns a random obstacle ahead of the jeep while Jeep mode is on.
/// </summary>
public class Obstacles : MonoBehaviour
{
		public GameObject[] Obstacles_Object;
		public GameObject Player;
		public GameObject Jeep;

		private bool Obstacle_Flag;

		public Vector3 Position_Obstacle;

		// Use this for initialization
		void Start ()
		{
		}
	
		// Update is called once per frame
		void Update ()
		{
		
				// The flag keeps only one Invoke pending; it is cleared when the delayed call runs.
				if (Obstacle_Flag == false) {
						if (JeepPower.Jeep_On) {
								print ("JeepModeOn");
								Invoke ("Obstacles_Func_Jeep", Random.Range (1.2f, 2.0f));
								Obstacle_Flag = true;
						}
				}
		}

		void Obstacles_Func_Jeep ()
		{
				if (JeepPower.Jeep_On) {
						// Spawns 150 units ahead at a random lateral offset between -1.5 and 1.5.
						Position_Obstacle = new Vector3 (Random.Range (-1.5f, 1.5f), -2.8f, Jeep.transform.position.z + 150f);
						// Integer Range excludes the upper bound, so only the first two prefabs are ever
						// picked.
						int Random_Obstacles = Random.Range (0, 2);
						Instantiate (Obstacles_Object [Random_Obstacles], Position_Obstacle, Obstacles_Object [Random_Obstacles].transform.rotation);
				}
				Obstacle_Flag = false;
		}
}
