// Stand-in for the engine (UnityEngine): its objects and components, with plain behaviour and no
// rendering, physics solver or sound output.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
		public string name;

		/// <summary>
		/// Takes effect at the end of the frame; the object gets no messages from now on.
		/// </summary>
		public static void Destroy (Object obj)
		{
				((GameObject)obj).destroyed = true;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
				GameObject source = (GameObject)original;
				GameObject clone = new GameObject (source.name + "(Clone)");
				clone.tag = source.tag;
				clone.components.Clear ();
				foreach (Component c in source.components) {
						clone.components.Add (c.CopyTo (clone));
				}
				clone.transform = clone.GetComponent<Transform> ();
				clone.transform.position = position;
				clone.transform.rotation = rotation;
				return clone;
		}

		public override string ToString ()
		{
				return name;
		}
}

public class GameObject : Object
{
		public string tag = "Untagged";
		public Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		internal bool destroyed;

		public bool activeSelf { get; private set; } = true;

		/// <summary>
		/// A new object is in the scene; Engine.Prefab takes one out.
		/// </summary>
		public GameObject (string name)
		{
				this.name = name;
				transform = AddComponent<Transform> ();
				Engine.objects.Add (this);
		}

		public static GameObject Find (string name)
		{
				return Engine.objects.Find (g => g.name == name && g.activeSelf);
		}

		public void SetActive (bool value)
		{
				activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new ()
		{
				T component = new T ();
				component.gameObject = this;
				components.Add (component);
				return component;
		}

		public T GetComponent<T> () where T : Component
		{
				return (T)components.Find (c => c is T);
		}

		public void SendMessage (string methodName, object value = null)
		{
				foreach (Component c in components.ToArray ()) {
						Deliver (c, methodName, value);
				}
		}

		/// <summary>
		/// Calls the method of that name, private or not, on one script of an active object in the
		/// scene.
		/// </summary>
		internal void Deliver (Component target, string methodName, object value = null)
		{
				MethodInfo method = target.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null && activeSelf && !destroyed && Engine.objects.Contains (this)) {
						method.Invoke (target, method.GetParameters ().Length == 0 ? null : new [] { value });
				}
		}
}

public class Component : Object
{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody> (); } }

		public AudioSource audio { get { return gameObject.GetComponent<AudioSource> (); } }

		public new string name { get { return gameObject.name; } }

		internal Component CopyTo (GameObject owner)
		{
				Component copy = (Component)MemberwiseClone ();
				copy.gameObject = owner;
				return copy;
		}
}

public class MonoBehaviour : Component
{
		internal bool started;

		public void Invoke (string methodName, float time)
		{
				Engine.invokes.Add ((this, methodName, Time.time + time));
		}

		public static void print (object message)
		{
				Engine.log.Add (message.ToString ());
		}
}

/// <summary>
/// A child keeps its offset from its parent, so it moves with it. Angles read back in 0 to 360.
/// </summary>
public class Transform : Component
{
		private Vector3 localPosition;
		private Vector3 angles;
		private Transform parentTransform;

		public Transform parent {
				get { return parentTransform; }
				set {
						Vector3 world = position;
						parentTransform = value;
						position = world;
				}
		}

		public Vector3 position {
				get { return parent == null ? localPosition : parent.position + localPosition; }
				set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Vector3 eulerAngles {
				get { return angles; }
				set { angles = new Vector3 (Wrap (value.x), Wrap (value.y), Wrap (value.z)); }
		}

		public Quaternion rotation {
				get { return new Quaternion (angles); }
				set { eulerAngles = value.eulerAngles; }
		}

		private static float Wrap (float angle)
		{
				return angle - 360 * (float)System.Math.Floor (angle / 360);
		}
}

/// <summary>
/// The engine moves it by its velocity each physics step; MovePosition moves it at once.
/// </summary>
public class Rigidbody : Component
{
		public Vector3 velocity;

		public Vector3 position {
				get { return transform.position; }
				set { transform.position = value; }
		}

		public void MovePosition (Vector3 position)
		{
				this.position = position;
		}
}

/// <summary>
/// A box of the given size around its transform's position.
/// </summary>
public class Collider : Component
{
		public Vector3 size;
}

public class Collision
{
		public Collider collider;
}

public class Texture : Object
{
}

/// <summary>
/// A button image at a rectangle of the screen.
/// </summary>
public class GUITexture : Component
{
		public Texture texture;
		public Rect pixelInset;

		public bool HitTest (Vector3 screenPosition)
		{
				return pixelInset.Contains (screenPosition);
		}
}

public class AudioClip : Object
{
}

/// <summary>
/// Records what is played; it makes no sound.
/// </summary>
public class AudioSource : Component
{
		public AudioClip clip;
		public readonly List<AudioClip> oneShots = new List<AudioClip> ();

		public bool isPlaying { get; private set; }

		public void Play ()
		{
				isPlaying = true;
		}

		public void Stop ()
		{
				isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip)
		{
				oneShots.Add (clip);
		}
}
