using UnityEngine;

/// <summary>
/// Removes this object whenever Player mode is off.
/// </summary>
public class DisablingObstacles : MonoBehaviour
{
		// Update is called once per frame
		void Update ()
		{
				if (!JeepPower.Player_On) {
						Destroy (gameObject);
				}
		}
}
