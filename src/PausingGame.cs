/*
 * Pauses and resumes the game through the static Game_Paused flag and Time.timeScale, toggled by
 * Escape or by on-screen buttons. While paused, the pause menu is shown and its menu, resume and
 * restart buttons take mouse or first-touch input. While running, the menu is hidden and only the
 * pause button is read. Buttons show their down texture on press and act on a release over them.
 */
using UnityEngine;

public class PausingGame : MonoBehaviour
{
		/// <summary>
		/// Static, so other scripts can read it without a reference and its value carries over
		/// scene loads.
		/// </summary>
		public static bool Game_Paused;

		public GUITexture pauseButton;
		public Texture pauseUp;
		public Texture pauseDown;

		public GameObject pauseMenu;
		public GUITexture pauseTexture;
		public GUITexture menuTexture;
		public GUITexture restartTexture;
		public GUITexture playTexture;
		public Texture menuUp;
		public Texture menuDown;
		public Texture restartUp;
		public Texture restartDown;
		public Texture playUp;
		public Texture playDown;

		// Use this for initialization
		void Start ()
		{
	
				// Both values outlive a scene, so they are reset whenever this scene starts.
				Game_Paused = false;
				Time.timeScale = 1;
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Escape flips the state here, and the blocks below then show or hide the menu in
				// this same frame.
				if (Input.GetKeyDown (KeyCode.Escape)) {
						if (Game_Paused) {
								Time.timeScale = 1;
								Game_Paused = false;
						} else if (Game_Paused == false) {
								Time.timeScale = 0;
								Game_Paused = true;
						}
				}
		
				// The paused block runs before the running block, so resuming here hides the menu
				// in this frame, whereas pausing below shows it only on the next frame.
				if (Game_Paused == true) {
						pauseMenu.SetActive (true);
			
						if (Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.LinuxPlayer || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXWebPlayer) {	
								// GetMouseButtonDown fires only on the press frame; the down
								// texture then stays until the release resets it.
								if (Input.GetMouseButtonDown (0)) {
										if (menuTexture.HitTest (Input.mousePosition)) {
												menuTexture.texture = menuDown;
										}
										if (playTexture.HitTest (Input.mousePosition)) {
												playTexture.texture = playDown;
										}
										if (restartTexture.HitTest (Input.mousePosition)) {
												restartTexture.texture = restartDown;
										}
								}
								if (Input.GetMouseButtonUp (0)) {
										if (menuTexture.HitTest (Input.mousePosition)) {
												Application.LoadLevel ("Menu");
										}
										if (playTexture.HitTest (Input.mousePosition)) {
												Time.timeScale = 1;
												Game_Paused = false;
										}
										if (restartTexture.HitTest (Input.mousePosition)) {
												// Time.timeScale and Game_Paused are reset before
												// reloading, since both persist into the reloaded
												// scene; Application.loadedLevel is the current
												// scene's index.
												Time.timeScale = 1;
												Game_Paused = false;
												Application.LoadLevel (Application.loadedLevel);
										}
										// Reset on every release, over a button or not.
										menuTexture.texture = menuUp;
										playTexture.texture = playUp;
										restartTexture.texture = restartUp;
								}
						}
		
						if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WP8Player) {
								if (Input.touchCount > 0) {
										// Only the first touch is read.
										Touch touch = Input.GetTouch (0);
										if (touch.phase == TouchPhase.Began) {
												if (menuTexture.HitTest (touch.position)) {
														menuTexture.texture = menuDown;
												}
												if (playTexture.HitTest (touch.position)) {
														playTexture.texture = playDown;
												}
												if (restartTexture.HitTest (touch.position)) {
														restartTexture.texture = restartDown;
												}
										}
				
										if (touch.phase == TouchPhase.Ended) {
												if (menuTexture.HitTest (touch.position)) {
														Application.LoadLevel ("Menu");
												}
												if (playTexture.HitTest (touch.position)) {
														Time.timeScale = 1;
														Game_Paused = false;
												}
												if (restartTexture.HitTest (touch.position)) {
														Time.timeScale = 1;
														Game_Paused = false;
														Application.LoadLevel (Application.loadedLevel);
												}
												menuTexture.texture = menuUp;
												playTexture.texture = playUp;
												restartTexture.texture = restartUp;
										}
								}
						}
				}

				if (Game_Paused == false) {
						pauseMenu.SetActive (false);
						if (Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.LinuxPlayer || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXWebPlayer) {	
								if (Input.GetMouseButtonDown (0)) {
										if (pauseButton.HitTest (Input.mousePosition)) {
												pauseButton.texture = pauseDown;
										}
								}
				
								if (Input.GetMouseButtonUp (0)) {
										if (pauseButton.HitTest (Input.mousePosition)) {
												// A time scale of 0 stops FixedUpdate and scaled
												// timers such as the Invoke in Obstacles, but Update
												// keeps running, so this script still reads input
												// while paused.
												Time.timeScale = 0;
												Game_Paused = true;
										}
										pauseButton.texture = pauseUp;
								}
						}
		
						if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WP8Player) {
								if (Input.touchCount > 0) {
										Touch touch = Input.GetTouch (0);
										if (touch.phase == TouchPhase.Began) {
												if (pauseButton.HitTest (touch.position)) {
														pauseButton.texture = pauseDown;
												}
										}
				
										if (touch.phase == TouchPhase.Ended) {
												if (pauseButton.HitTest (touch.position)) {
														Time.timeScale = 0;
														Game_Paused = true;
												}
												pauseButton.texture = pauseUp;
										}
								}
						}
				}
		}
}
