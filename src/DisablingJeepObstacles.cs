using UnityEngine;

/// <summary>
/// Removes this object whenever Jeep mode is off.
/// </summary>
public class DisablingJeepObstacles : MonoBehaviour
{
		// Update is called once per frame
		void Update ()
		{
				if (!JeepPower.Jeep_On) {
						Destroy (gameObject);
				}
		}
}
