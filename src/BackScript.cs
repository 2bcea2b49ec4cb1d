using UnityEngine;

/// <summary>
/// Page flags of the shared AboutUs scene, set by the menu before it loads the scene.
/// </summary>
public class BackScript : MonoBehaviour
{
		public static bool about_Bool;
		public static bool Help_Bool;
}
