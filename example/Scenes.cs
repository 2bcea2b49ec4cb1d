using System.Reflection;
using UnityEngine;

/// <summary>
/// The engine's part for the two scenes that hold the scripts: each call starts afresh and builds
/// what the scene holds, fills the scripts' fields as the scene would, with blank art.
/// </summary>
public static class Scenes
{
		public static MenuScript menu;
		public static AudioSource sound;
		public static GameObject jeep;
		public static Collider jeepBox;
		public static GameObject[] road;
		public static Obstacles spawner;
		public static PausingGame pausing;

		public static void Menu ()
		{
				Load (0);
				menu = Fill (new GameObject ("Menu").AddComponent<MenuScript> ());
				Sound ();
		}

		/// <summary>
		/// Jeep mode on; the jeep over the first of seven road segments in a row.
		/// </summary>
		public static void Game ()
		{
				Load (2);
				Sound ();
				JeepPower.Player_On = false;
				JeepPower.Jeep_On = true;
				road = new GameObject [7];
				for (int i = 0; i < road.Length; i++) {
						road [i] = new GameObject ("Plane" + i);
						road [i].transform.position = new Vector3 (0, -4, 37.75f * i);
						Box (road [i], "Untagged", new Vector3 (10, 1, 37.75f));
				}
				jeep = new GameObject ("Jeep");
				jeep.AddComponent<Rigidbody> ();
				jeep.AddComponent<JeepMovement> ();
				jeep.AddComponent<PlaneRepeat> ().Plane_Object = road;
				jeepBox = Box (jeep, "BoxColliders", new Vector3 (2, 2, 4));
				spawner = new GameObject ("Spawner").AddComponent<Obstacles> ();
				spawner.Jeep = jeep;
				spawner.Obstacles_Object = new [] { Obstacle ("Rock"), Obstacle ("Barrel") };
				pausing = Fill (new GameObject ("Pause").AddComponent<PausingGame> ());
				pausing.pauseMenu = new GameObject ("PauseMenu");
		}

		/// <summary>
		/// Presses the mouse over a button for one frame and releases it in the next.
		/// </summary>
		public static void Click (GUITexture button)
		{
				Input.mousePosition = new Vector3 (button.pixelInset.x + 1, button.pixelInset.y + 1, 0);
				Input.SetMouseButton (0, true);
				Engine.Frame ();
				Input.SetMouseButton (0, false);
				Engine.Frame ();
		}

		private static void Load (int level)
		{
				Engine.Clear ();
				Application.levels = new [] { "Menu", "Tutorial", "GameScene", "AboutUs" };
				Application.loadedLevel = level;
		}

		private static void Sound ()
		{
				GameObject player = new GameObject ("Sound");
				sound = player.AddComponent<AudioSource> ();
				sound.clip = new AudioClip { name = "Music" };
				player.AddComponent<SoundPlayScript> ().JeepSound = new AudioClip { name = "Crash" };
		}

		private static Collider Box (GameObject owner, string tag, Vector3 size)
		{
				GameObject box = new GameObject (owner.name + "Collider");
				box.tag = tag;
				box.transform.parent = owner.transform;
				box.transform.position = owner.transform.position;
				Collider collider = box.AddComponent<Collider> ();
				collider.size = size;
				return collider;
		}

		private static GameObject Obstacle (string name)
		{
				GameObject obstacle = Engine.Prefab (new GameObject (name));
				obstacle.tag = "Obstacles";
				obstacle.AddComponent<Collider> ().size = new Vector3 (1, 1, 1);
				obstacle.AddComponent<DestroyObstacles> ();
				obstacle.AddComponent<DisablingJeepObstacles> ();
				return obstacle;
		}

		/// <summary>
		/// A blank texture for each image field, and a button for each GUITexture field, one below the
		/// other on the screen.
		/// </summary>
		private static T Fill<T> (T script)
		{
				int row = 0;
				foreach (FieldInfo field in typeof (T).GetFields ()) {
						if (field.FieldType == typeof (Texture)) {
								field.SetValue (script, new Texture { name = field.Name });
						} else if (field.FieldType == typeof (GUITexture)) {
								GUITexture button = new GameObject (field.Name).AddComponent<GUITexture> ();
								button.pixelInset = new Rect (0, 50 * row++, 100, 40);
								field.SetValue (script, button);
						}
				}
				return script;
		}
}
