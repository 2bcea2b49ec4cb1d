// Stand-in for the engine (UnityEngine): application, input, saved settings, time and ray casts,
// each held in memory and set by the host.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public static class Application
{
		public static RuntimePlatform platform = RuntimePlatform.WindowsEditor;
		/// <summary>
		/// The scenes of the build, by index; the host sets them.
		/// </summary>
		public static string[] levels = new string [0];
		public static int loadedLevel;
		/// <summary>
		/// Every level asked for, in order; no scene is loaded.
		/// </summary>
		public static readonly List<string> loads = new List<string> ();
		public static bool quitRequested;

		public static void LoadLevel (string name)
		{
				LoadLevel (Array.IndexOf (levels, name));
		}

		public static void LoadLevel (int index)
		{
				loadedLevel = index;
				loads.Add (levels [index]);
		}

		public static void Quit ()
		{
				quitRequested = true;
		}
}

/// <summary>
/// The host sets axes, tilt, the mouse and touches; key presses, button down and up events and
/// touches last one frame.
/// </summary>
public static class Input
{
		public static Vector3 acceleration;
		public static Vector3 mousePosition;
		private static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		private static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();
		private static readonly List<Touch> touches = new List<Touch> ();
		private static readonly bool[] held = new bool [3], down = new bool [3], up = new bool [3];

		public static int touchCount { get { return touches.Count; } }

		public static float GetAxis (string axisName)
		{
				axes.TryGetValue (axisName, out float value);
				return value;
		}

		public static void SetAxis (string axisName, float value)
		{
				axes [axisName] = value;
		}

		public static bool GetKeyDown (KeyCode key)
		{
				return keysDown.Contains (key);
		}

		public static void PressKey (KeyCode key)
		{
				keysDown.Add (key);
		}

		public static bool GetMouseButton (int button)
		{
				return held [button];
		}

		public static bool GetMouseButtonDown (int button)
		{
				return down [button];
		}

		public static bool GetMouseButtonUp (int button)
		{
				return up [button];
		}

		public static void SetMouseButton (int button, bool pressed)
		{
				down [button] = pressed && !held [button];
				up [button] = !pressed && held [button];
				held [button] = pressed;
		}

		public static Touch GetTouch (int index)
		{
				return touches [index];
		}

		public static void AddTouch (Vector2 position, TouchPhase phase)
		{
				touches.Add (new Touch { position = position, phase = phase });
		}

		internal static void EndFrame ()
		{
				keysDown.Clear ();
				touches.Clear ();
				Array.Clear (down);
				Array.Clear (up);
		}

		internal static void Clear ()
		{
				EndFrame ();
				axes.Clear ();
				Array.Clear (held);
				acceleration = mousePosition = new Vector3 ();
		}
}

/// <summary>
/// Ints kept in memory; 0 when missing.
/// </summary>
public static class PlayerPrefs
{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
				ints.TryGetValue (key, out int value);
				return value;
		}

		public static void SetInt (string key, int value)
		{
				ints [key] = value;
		}
}

public static class Time
{
		public static float timeScale = 1;
		public static float time;
}

public static class Physics
{
		/// <summary>
		/// Serves the ray cast straight down: the nearest box below the origin whose extent in x and z
		/// holds it. Boxes holding the origin are skipped.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
				hitInfo = new RaycastHit ();
				float nearest = maxDistance;
				foreach (GameObject g in Engine.objects) {
						Collider box = g.GetComponent<Collider> ();
						if (box == null || !g.activeSelf) {
								continue;
						}
						Vector3 centre = box.transform.position;
						float top = centre.y + box.size.y / 2;
						if (Math.Abs (origin.x - centre.x) <= box.size.x / 2 && Math.Abs (origin.z - centre.z) <= box.size.z / 2 && top < origin.y && origin.y - top < nearest) {
								nearest = origin.y - top;
								hitInfo.collider = box;
						}
				}
				return hitInfo.collider != null;
		}
}
