using UnityEngine;

/// <summary>
/// Mode flags: Player mode is on until something turns Jeep mode on.
/// </summary>
public class JeepPower : MonoBehaviour
{
		public static bool Player_On = true;
		public static bool Jeep_On;
}
