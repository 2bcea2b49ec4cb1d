/*
 * Drives the scripts with no engine. Each scene call resets the engine and builds a fresh scene,
 * so the menu's objects and saved settings are gone once the game scene starts. Input is always
 * set before the frames that read it, since key presses and button events last one frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// The start: does the engine's part for the Menu and GameScene scenes, feeds input, runs frames and
// prints what each job did, read from the game's own state.

Scenes.Menu ();
MenuScript menu = Scenes.menu;
// The first frame runs Start and then Update, where SoundPlayScript starts the music because
// PlayMusic is on.
Engine.Frame ();
Console.WriteLine ("Menu: music playing " + Scenes.sound.isPlaying);
Scenes.Click (menu.playButton);
Console.WriteLine ("play, first time: loads " + Loaded ());
// Saved settings last until the next scene call clears them.
PlayerPrefs.SetInt ("Tutorial", 1);
Scenes.Click (menu.playButton);
Console.WriteLine ("play, Tutorial seen: loads " + Loaded ());
Scenes.Click (menu.aboutButton);
Console.WriteLine ("about: about_Bool " + BackScript.about_Bool + ", loads " + Loaded ());
Scenes.Click (menu.helpButton);
Console.WriteLine ("help: Help_Bool " + BackScript.Help_Bool + ", loads " + Loaded ());
// Two passes print each switch after a first and a second click.
for (int i = 0; i < 2; i++) {
		Scenes.Click (menu.soundButton);
		Console.WriteLine ("sound switched: PlaySound " + SoundPlayScript.PlaySound + ", icon " + menu.soundButton.texture);
		Scenes.Click (menu.musicButton);
		Console.WriteLine ("music switched: PlayMusic " + SoundPlayScript.PlayMusic + ", icon " + menu.musicButton.texture + ", music playing " + Scenes.sound.isPlaying);
}
Input.PressKey (KeyCode.Escape);
Engine.Frame ();
Console.WriteLine ("Escape: quit requested " + Application.quitRequested);

Scenes.Game ();
Transform jeep = Scenes.jeep.transform;
PausingGame pausing = Scenes.pausing;
Console.WriteLine ("GameScene, Jeep mode on");
Run (50);
Drive ("straight");
Input.SetAxis ("Horizontal", 1);
Run (25);
Drive ("steering right");
Input.SetAxis ("Horizontal", -1);
Run (50);
Drive ("steering left");
Input.SetAxis ("Horizontal", 0);
Run (1);
Drive ("no input");
Run (600);
// The hit and the invisibility are delivered as the engine's physics and cameras would.
List<GameObject> obstacles = Engine.objects.FindAll (g => g.name.EndsWith ("(Clone)"));
obstacles [0].SendMessage ("OnCollisionEnter", new Collision { collider = Scenes.jeepBox });
Console.WriteLine ("hit on " + obstacles [0].name + " by the jeep's BoxColliders: sounds played " + string.Join (", ", Scenes.sound.oneShots));
obstacles [1].SendMessage ("OnBecameInvisible");
Console.WriteLine (obstacles [1].name + " became invisible");
// A Destroy caused by these messages takes effect at the end of this frame, which Run prints as a
// removal.
Run (1);
Input.PressKey (KeyCode.Escape);
Pause ("Escape");
// With the time scale at 0 the engine skips FixedUpdate and the velocity step, so this difference
// shows whether anything else moves the jeep.
float z = jeep.position.z;
Run (20);
Console.WriteLine ("20 frames paused: jeep moved " + (jeep.position.z - z));
Input.PressKey (KeyCode.Escape);
Pause ("Escape");
Scenes.Click (pausing.pauseButton);
Pause ("pause button");
Scenes.Click (pausing.playTexture);
Pause ("resume button");
Scenes.Click (pausing.pauseButton);
Scenes.Click (pausing.restartTexture);
Pause ("restart button, loads " + Loaded ());
Scenes.Click (pausing.pauseButton);
Scenes.Click (pausing.menuTexture);
Console.WriteLine ("menu button: loads " + Loaded ());
JeepPower.Jeep_On = false;
Console.WriteLine ("Jeep mode off");
Run (1);

string Loaded ()
{
		// The last level asked for, which may come from an earlier step if this one loaded
		// nothing; with no load since the scene call the index is -1 and the list throws.
		return Application.loads [Application.loads.Count - 1];
}

void Drive (string how)
{
		Console.WriteLine (how + ": jeep at " + jeep.position + ", tilt " + jeep.eulerAngles.y + ", velocity " + Scenes.jeep.GetComponent<Rigidbody> ().velocity);
}

// One frame more, as the pause menu shows in the frame after a pause.
void Pause (string how)
{
		Engine.Frame ();
		Console.WriteLine (how + ": paused " + PausingGame.Game_Paused + ", time scale " + Time.timeScale + ", pause menu shown " + pausing.pauseMenu.activeSelf);
}

// Runs frames and prints each road segment moved and each object spawned or removed.
void Run (int frames)
{
		for (int f = 0; f < frames; f++) {
				// Snapshots are taken before the frame, so an object created and destroyed within
				// the same frame shows in neither list.
				float[] before = Array.ConvertAll (Scenes.road, r => r.transform.position.z);
				List<GameObject> had = new List<GameObject> (Engine.objects);
				Engine.Frame ();
				for (int i = 0; i < before.Length; i++) {
						if (Scenes.road [i].transform.position.z != before [i]) {
								Console.WriteLine ("  jeep at " + jeep.position + ": " + Scenes.road [i].name + " moved from z " + before [i] + " to " + Scenes.road [i].transform.position.z);
						}
				}
				foreach (GameObject g in Engine.objects.FindAll (g => !had.Contains (g))) {
						Console.WriteLine ("  jeep at " + jeep.position + ": " + g.name + " spawned at " + g.transform.position);
				}
				foreach (GameObject g in had.FindAll (g => !Engine.objects.Contains (g))) {
						Console.WriteLine ("  jeep at " + jeep.position + ": " + g.name + " removed at " + g.transform.position);
				}
		}
}
