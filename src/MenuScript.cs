/*
 * Runs the main menu each frame: it shows the sound and music buttons in the state of
 * SoundPlayScript's flags, quits on Escape, and reads the mouse on desktop and web or the first
 * touch on mobile. A press over a button shows its down texture, and a release over it acts: it
 * loads the game or tutorial, loads AboutUs after setting a BackScript flag, or toggles sound or
 * music. After a release, every texture returns to its up or on/off state.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour
{
		public GUITexture playButton;
		public GUITexture helpButton;
		public GUITexture aboutButton;
		public GUITexture soundButton;
		public GUITexture musicButton;

		public Texture playButtonUp;
		public Texture playButtonDown;
		public Texture helpButtonUp;
		public Texture helpButtonDown;
		public Texture aboutUp;
		public Texture aboutDown;
		public Texture soundOn, soundOff, soundDown;
		public Texture musicOn, musicOff, musicDown;

		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Runs before input handling, so a press further down can still swap in the down
				// texture for the same frame.
				if (SoundPlayScript.PlaySound) {
						soundButton.texture = soundOn;
				} else if (SoundPlayScript.PlaySound == false) {
						soundButton.texture = soundOff;
				}
		
				if (SoundPlayScript.PlayMusic) {
						musicButton.texture = musicOn;
				} else if (SoundPlayScript.PlayMusic == false) {
						musicButton.texture = musicOff;
				}
		
				if (Input.GetKeyDown (KeyCode.Escape)) {
						Application.Quit ();
				}
		
				// Platforms missing from both lists, such as the macOS and Linux editors, get no
				// button input.
				if (Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.LinuxPlayer || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXWebPlayer) {	
						// GetMouseButton holds true every frame the button is down, so the down
						// texture is reapplied after the sync above on each frame until release.
						if (Input.GetMouseButton (0)) {
								if (playButton.HitTest (Input.mousePosition)) {
										playButton.texture = playButtonDown;
								}
								if (aboutButton.HitTest (Input.mousePosition)) {
										aboutButton.texture = aboutDown;
								}
								if (helpButton.HitTest (Input.mousePosition)) {
										helpButton.texture = helpButtonDown;
								}
								if (soundButton.HitTest (Input.mousePosition)) {
										soundButton.texture = soundDown;
								}
								if (musicButton.HitTest (Input.mousePosition)) {
										musicButton.texture = musicDown;
								}
						}
					
						// Actions need the release to land over a button; pressing one and sliding
						// off does nothing but still resets the textures.
						if (Input.GetMouseButtonUp (0)) {
								if (playButton.HitTest (Input.mousePosition)) {
										// GetInt returns 0 for a missing key, so the Tutorial
										// scene loads until something stores a nonzero value under
										// Tutorial.
										if (PlayerPrefs.GetInt ("Tutorial") != 0) {
												Application.LoadLevel ("GameScene");
										} else {
												Application.LoadLevel ("Tutorial");
										}
								}
								if (aboutButton.HitTest (Input.mousePosition)) {
										// About and help load the same AboutUs scene and differ
										// only in the BackScript flag set first.
										BackScript.about_Bool = true;
										Application.LoadLevel ("AboutUs");
								}
								if (helpButton.HitTest (Input.mousePosition)) {
										BackScript.Help_Bool = true;
										Application.LoadLevel ("AboutUs");
								}
								if (soundButton.HitTest (Input.mousePosition)) {
										SoundPlayScript.PlaySound = !SoundPlayScript.PlaySound;
								}
								if (musicButton.HitTest (Input.mousePosition)) {
										SoundPlayScript.PlayMusic = !SoundPlayScript.PlayMusic;
								}
				
								// These resets run on every release, whether a button was hit or
								// not.
								playButton.texture = playButtonUp;
								aboutButton.texture = aboutUp;
								helpButton.texture = helpButtonUp;
								if (SoundPlayScript.PlaySound) {
										soundButton.texture = soundOn;
								} else if (SoundPlayScript.PlaySound == false) {
										soundButton.texture = soundOff;
								}
				
								if (SoundPlayScript.PlayMusic) {
										musicButton.texture = musicOn;
								} else if (SoundPlayScript.PlayMusic == false) {
										musicButton.texture = musicOff;
								}
						}
				}
		
				if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WP8Player) {
						// Only the first touch is read; other fingers are ignored.
						if (Input.touchCount > 0) {
								Touch touch = Input.GetTouch (0);
								// Began lasts one frame, so the sound and music down textures show
								// for just that frame before the sync at the top of Update
								// replaces them, while play, about and help keep theirs until the
								// touch ends.
								if (touch.phase == TouchPhase.Began) {
										if (playButton.HitTest (touch.position)) {
												playButton.texture = playButtonDown;
										}
										if (aboutButton.HitTest (touch.position)) {
												aboutButton.texture = aboutDown;
										}
										if (helpButton.HitTest (touch.position)) {
												helpButton.texture = helpButtonDown;
										}
										if (soundButton.HitTest (touch.position)) {
												soundButton.texture = soundDown;
										}
										if (musicButton.HitTest (touch.position)) {
												musicButton.texture = musicDown;
										}
								}
					
								if (touch.phase == TouchPhase.Ended) {
										if (playButton.HitTest (touch.position)) {
												if (PlayerPrefs.GetInt ("Tutorial") != 0) {
														Application.LoadLevel ("GameScene");
												} else {
														Application.LoadLevel ("Tutorial");
												}
										}
										if (aboutButton.HitTest (touch.position)) {
												BackScript.about_Bool = true;
												Application.LoadLevel ("AboutUs");
										}
										if (helpButton.HitTest (touch.position)) {
												BackScript.Help_Bool = true;
												Application.LoadLevel ("AboutUs");
										}
										if (soundButton.HitTest (touch.position)) {
												SoundPlayScript.PlaySound = !SoundPlayScript.PlaySound;
										}
										if (musicButton.HitTest (touch.position)) {
												SoundPlayScript.PlayMusic = !SoundPlayScript.PlayMusic;
										}
				
										playButton.texture = playButtonUp;
										aboutButton.texture = aboutUp;
										helpButton.texture = helpButtonUp;
										if (SoundPlayScript.PlaySound) {
												soundButton.texture = soundOn;
										} else if (SoundPlayScript.PlaySound == false) {
												soundButton.texture = soundOff;
										}
				
										if (SoundPlayScript.PlayMusic) {
												musicButton.texture = musicOn;
										} else if (SoundPlayScript.PlayMusic == false) {
												musicButton.texture = musicOff;
										}
								}
						}
				}
		}
}
