using UnityEngine;

/// <summary>
/// Sound and music switches, on by default, and the crash sound. The music on this object's audio
/// source plays while PlayMusic is on.
/// </summary>
public class SoundPlayScript : MonoBehaviour
{
		public static bool PlaySound = true;
		public static bool PlayMusic = true;
		public static SoundPlayScript Instance;

		public AudioClip JeepSound;

		// Use this for initialization
		void Start ()
		{
				Instance = this;
		}
	
		// Update is called once per frame
		void Update ()
		{
				// The flag can be switched from the menu at any time, so the music follows it here.
				if (PlayMusic && !audio.isPlaying) {
						audio.Play ();
				} else if (!PlayMusic && audio.isPlaying) {
						audio.Stop ();
				}
		}

		public void PlayJeepSound ()
		{
				if (PlaySound) {
						audio.PlayOneShot (JeepSound);
				}
		}
}
