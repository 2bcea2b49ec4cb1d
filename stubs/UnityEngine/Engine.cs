// Stand-in for the engine (UnityEngine): the host's calls that the engine itself would make. It keeps
// the objects of the scene and runs one frame of the player loop at a time.
using System.Collections.Generic;

namespace UnityEngine;

public static class Engine
{
		/// <summary>
		/// Seconds of one frame and one physics step, before the time scale.
		/// </summary>
		public const float step = 0.02f;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		/// <summary>
		/// What the scripts printed.
		/// </summary>
		public static readonly List<string> log = new List<string> ();
		internal static readonly List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)> ();

		/// <summary>
		/// Takes an object out of the scene to serve as a prefab: it gets no messages and Find does not
		/// see it; its clones are in the scene.
		/// </summary>
		public static GameObject Prefab (GameObject prefab)
		{
				objects.Remove (prefab);
				return prefab;
		}

		/// <summary>
		/// Start once before a script's first Update; while time runs, FixedUpdate and moving each
		/// rigidbody by its velocity; Update; the Invokes due by scaled time; then Destroy takes effect.
		/// </summary>
		public static void Frame ()
		{
				List<GameObject> scene = objects.FindAll (g => g.activeSelf);
				foreach (GameObject g in scene) {
						foreach (Component c in g.components.ToArray ()) {
								if (c is MonoBehaviour script && !script.started) {
										script.started = true;
										g.Deliver (script, "Start");
								}
						}
				}
				if (Time.timeScale > 0) {
						scene.ForEach (g => g.SendMessage ("FixedUpdate"));
						foreach (GameObject g in scene) {
								Rigidbody body = g.GetComponent<Rigidbody> ();
								if (body != null) {
										body.position += body.velocity * step;
								}
						}
				}
				scene.ForEach (g => g.SendMessage ("Update"));
				Time.time += step * Time.timeScale;
				foreach (var due in invokes.FindAll (i => i.time <= Time.time)) {
						invokes.Remove (due);
						due.target.gameObject.Deliver (due.target, due.method);
				}
				objects.RemoveAll (g => g.destroyed);
				Input.EndFrame ();
		}

		/// <summary>
		/// A fresh start: no objects, the clock, input, saved settings and application state reset.
		/// </summary>
		public static void Clear ()
		{
				objects.Clear ();
				log.Clear ();
				invokes.Clear ();
				Time.time = 0;
				Time.timeScale = 1;
				Input.Clear ();
				PlayerPrefs.ints.Clear ();
				Application.platform = RuntimePlatform.WindowsEditor;
				Application.loadedLevel = 0;
				Application.loads.Clear ();
				Application.quitRequested = false;
		}
}
