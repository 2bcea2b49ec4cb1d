/*
 * Tests the main menu by building its scene, sending clicks, a key press or touches, stepping
 * frames with Engine.Frame, and checking the recorded scene loads, the quit flag, the static sound
 * and page flags, and the button textures. xUnit creates a new MenuTests for each test, so the
 * constructor's reset runs before every test.
 */
using UnityEngine;
using Xunit;

// The engine's state is static: no test runs beside another.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class MenuTests
{
		private readonly MenuScript menu;

		public MenuTests ()
		{
				Scenes.Menu ();
				menu = Scenes.menu;
				// These flags are static and keep their values between tests, so each test starts
				// with sound and music on and neither page chosen.
				SoundPlayScript.PlaySound = SoundPlayScript.PlayMusic = true;
				BackScript.about_Bool = BackScript.Help_Bool = false;
				Engine.Frame ();
		}

		[Fact]
		public void PlayGoesToTheTutorialFirstAndToTheGameOnceItIsSeen ()
		{
				Scenes.Click (menu.playButton);
				// The first click loads Tutorial because this pref is not yet 1; once it is set,
				// the same button loads GameScene.
				PlayerPrefs.SetInt ("Tutorial", 1);
				Scenes.Click (menu.playButton);
				Assert.Equal (new [] { "Tutorial", "GameScene" }, Application.loads);
		}

		[Fact]
		public void AboutAndHelpSetTheirPageAndLoadAboutUs ()
		{
				Scenes.Click (menu.aboutButton);
				Assert.True (BackScript.about_Bool);
				Assert.False (BackScript.Help_Bool);
				Scenes.Click (menu.helpButton);
				Assert.True (BackScript.Help_Bool);
				Assert.Equal (new [] { "AboutUs", "AboutUs" }, Application.loads);
		}

		[Fact]
		public void SoundAndMusicSwitchesFlipTheFlagTheIconAndTheMusic ()
		{
				Scenes.Click (menu.soundButton);
				Assert.False (SoundPlayScript.PlaySound);
				Assert.Same (menu.soundOff, menu.soundButton.texture);
				Scenes.Click (menu.musicButton);
				Assert.Same (menu.musicOff, menu.musicButton.texture);
				// Turning music off also stops Scenes.sound, and turning it back on restarts it.
				Assert.False (Scenes.sound.isPlaying);
				Scenes.Click (menu.musicButton);
				Assert.Same (menu.musicOn, menu.musicButton.texture);
				Assert.True (Scenes.sound.isPlaying);
		}

		[Fact]
		public void EscapeQuits ()
		{
				Input.PressKey (KeyCode.Escape);
				Engine.Frame ();
				Assert.True (Application.quitRequested);
		}

		[Fact]
		public void APressShowsTheDownTextureAndTheReleaseTheUpOne ()
		{
				// An x of 1 and a y one pixel above the inset's bottom edge put the pointer on the
				// about button.
				Input.mousePosition = new Vector3 (1, menu.aboutButton.pixelInset.y + 1, 0);
				Input.SetMouseButton (0, true);
				Engine.Frame ();
				Assert.Same (menu.aboutDown, menu.aboutButton.texture);
				Input.SetMouseButton (0, false);
				Engine.Frame ();
				Assert.Same (menu.aboutUp, menu.aboutButton.texture);
		}

		[Fact]
		public void OnAPhoneATouchPressesAndItsEndActs ()
		{
				// On Android the menu reads touches, and the press only loads a scene on the Ended
				// phase.
				Application.platform = RuntimePlatform.Android;
				Vector2 point = new Vector2 (1, menu.playButton.pixelInset.y + 1);
				Input.AddTouch (point, TouchPhase.Began);
				Engine.Frame ();
				Assert.Same (menu.playButtonDown, menu.playButton.texture);
				Input.AddTouch (point, TouchPhase.Ended);
				Engine.Frame ();
				Assert.Same (menu.playButtonUp, menu.playButton.texture);
				Assert.Equal (new [] { "Tutorial" }, Application.loads);
		}

		[Fact]
		public void APlatformInNeitherListGetsNoMenuInput ()
		{
				Application.platform = RuntimePlatform.OSXEditor;
				Scenes.Click (menu.playButton);
				// Neither the click nor this touch leads to a scene load on this platform.
				Input.AddTouch (new Vector2 (1, 1), TouchPhase.Ended);
				Engine.Frame ();
				Assert.Empty (Application.loads);
		}
}
