/*
 * xUnit makes a new instance for each test, so the constructor's Scenes.Game call gives every test
 * a cleared engine and a fresh scene with Jeep mode on. PlaySound is static and the scene call
 * does not reset it, so it is set here, since one test turns it off. Each test sets input or
 * places objects, runs frames and then reads positions, the object list or recorded sounds.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
		private readonly Transform jeep;
		private readonly GameObject[] road;
		private readonly PausingGame pausing;

		public GameTests ()
		{
				Scenes.Game ();
				jeep = Scenes.jeep.transform;
				road = Scenes.road;
				pausing = Scenes.pausing;
				SoundPlayScript.PlaySound = true;
		}

		private GameObject Spawn (float z)
		{
				// The clone of the first prefab enters the scene at once, at x 0 and the given z,
				// with the prefab's tag, box and scripts.
				GameObject obstacle = (GameObject)Object.Instantiate (Scenes.spawner.Obstacles_Object [0], new Vector3 (0, -2.8f, z), new Quaternion ());
				return obstacle;
		}

		[Fact]
		public void EscapePausesAndResumes ()
		{
				Engine.Frame ();
				Input.PressKey (KeyCode.Escape);
				Engine.Frame ();
				// Read one frame after the press, because that frame's physics step runs before
				// Update, so the jeep may still move in it.
				float z = jeep.position.z;
				Engine.Frame ();
				Assert.Equal (0, Time.timeScale);
				Assert.True (pausing.pauseMenu.activeSelf);
				Assert.Equal (z, jeep.position.z);
				Input.PressKey (KeyCode.Escape);
				Engine.Frame ();
				Assert.Equal (1, Time.timeScale);
				Assert.False (pausing.pauseMenu.activeSelf);
		}

		[Fact]
		public void ThePauseButtonPausesAndThePauseMenuResumesRestartsAndGoesToTheMenu ()
		{
				Scenes.Click (pausing.pauseButton);
				Assert.Equal (0, Time.timeScale);
				Scenes.Click (pausing.playTexture);
				Assert.Equal (1, Time.timeScale);
				Scenes.Click (pausing.pauseButton);
				Scenes.Click (pausing.restartTexture);
				Assert.Equal (1, Time.timeScale);
				Scenes.Click (pausing.pauseButton);
				Scenes.Click (pausing.menuTexture);
				// The scene call cleared the load list, so it holds only the restart's GameScene
				// and then Menu.
				Assert.Equal (new [] { "GameScene", "Menu" }, Application.loads);
		}

		[Fact]
		public void TheJeepDrivesAt30AndSteersRightByATenthAStep ()
		{
				Input.SetAxis ("Horizontal", 1);
				Engine.Frame ();
				Assert.Equal (30, Scenes.jeep.GetComponent<Rigidbody> ().velocity.z);
				// One step of 0.02 seconds at 30 gives 0.6 in z.
				Assert.Equal (0.6f, jeep.position.z, 3);
				Assert.Equal (0.1f, jeep.position.x, 3);
				Assert.Equal (0.25f, jeep.eulerAngles.y);
		}

		[Fact]
		public void TheTiltStopsAt5RightAnd355LeftAndNoInputStraightens ()
		{
				Input.SetAxis ("Horizontal", 1);
				for (int i = 0; i < 30; i++) {
						Engine.Frame ();
				}
				// Thirty steps of 0.25 would give 7.5, so the tilt has stopped at 5 after twenty.
				Assert.Equal (5, jeep.eulerAngles.y);
				Input.SetAxis ("Horizontal", -1);
				Engine.Frame ();
				Assert.Equal (4.75f, jeep.eulerAngles.y);
				for (int i = 0; i < 50; i++) {
						Engine.Frame ();
				}
				// From 4.75, fifty steps of -0.25 would reach -7.75; the tilt stops at -5, which
				// reads back as 355.
				Assert.Equal (355, jeep.eulerAngles.y);
				Input.SetAxis ("Horizontal", 0);
				Engine.Frame ();
				Assert.Equal (0, jeep.eulerAngles.y);
		}

		[Fact]
		public void OnAPhoneATiltInsideTheDeadZoneLeavesTheJeepStraight ()
		{
				Application.platform = RuntimePlatform.Android;
				Input.acceleration = new Vector3 (0.05f, 0, 0);
				Engine.Frame ();
				Assert.Equal (0, jeep.position.x);
				Input.acceleration = new Vector3 (-0.2f, 0, 0);
				Engine.Frame ();
				Assert.Equal (-0.1f, jeep.position.x, 3);
				Assert.Equal (359.75f, jeep.eulerAngles.y);
		}

		[Fact]
		public void OverASegmentTheOneBehindJumpsAheadByTheWholeRoadOncePerPass ()
		{
				jeep.position = new Vector3 (0, 0, 40);
				Engine.Frame ();
				Engine.Frame ();
				// Seven segments of 37.75 make 264.25. The jeep at 40 is over Plane1, so Plane0
				// jumps from 0 to 264.25, and it jumps only once over two frames.
				Assert.Equal (264.25f, road [0].transform.position.z);
				Assert.Equal (37.75f, road [1].transform.position.z);
		}

		[Fact]
		public void AnEighthSegmentMovesWithTheRoad ()
		{
				Scenes.jeep.GetComponent<PlaneRepeat> ().Plane_Object = new [] { road [0], road [1], road [2], road [3], road [4], road [5], road [6], new GameObject ("Plane7") };
				jeep.position = new Vector3 (0, 0, 40);
				Engine.Frame ();
				// With eight entries the jump grows to 8 × 37.75 = 302.
				Assert.Equal (302, road [0].transform.position.z);
		}

		[Fact]
		public void OverTheFirstSegmentTheLastOneJumpsAhead ()
		{
				jeep.position = new Vector3 (0, 0, 40);
				Engine.Frame ();
				jeep.position = new Vector3 (0, 0, 264.25f);
				Engine.Frame ();
				// Plane6 starts at 226.5 (6 × 37.75) and jumps by the same 264.25.
				Assert.Equal (226.5f + 264.25f, road [6].transform.position.z);
		}

		[Fact]
		public void AnObstacleUnderTheJeepMovesNoRoad ()
		{
				Spawn (40);
				jeep.position = new Vector3 (0, 0, 40);
				Engine.Frame ();
				// The obstacle's box top at -2.3 lies above the road top at -3.5, so the downward
				// cast meets the obstacle first and finds no segment under the jeep.
				Assert.Equal (0, road [0].transform.position.z);
		}

		[Fact]
		public void InJeepModeAnObstacleAppears150AheadWithin2Seconds ()
		{
				int frames = 0;
				GameObject obstacle = null;
				while (obstacle == null && frames++ < 110) {
						Engine.Frame ();
						obstacle = Engine.objects.Find (g => g.name.EndsWith ("(Clone)"));
				}
				// At 0.02 seconds a frame, 60 to 101 frames span 1.2 to just over 2 seconds.
				Assert.InRange (frames, 60, 101);
				Assert.Contains (obstacle.name, new [] { "Rock(Clone)", "Barrel(Clone)" });
				Assert.Equal (jeep.position.z + 150, obstacle.transform.position.z, 3);
				Assert.InRange (obstacle.transform.position.x, -1.5f, 1.5f);
				Assert.Equal (-2.8f, obstacle.transform.position.y);
		}

		[Fact]
		public void InPlayerModeNoObstacleAppears ()
		{
				JeepPower.Jeep_On = false;
				JeepPower.Player_On = true;
				for (int i = 0; i < 150; i++) {
						Engine.Frame ();
				}
				Assert.DoesNotContain (Engine.objects, g => g.name.EndsWith ("(Clone)"));
		}

		[Fact]
		public void AnObstacleMoreThan30BehindOrUnseenIsRemoved ()
		{
				GameObject behind = Spawn (jeep.position.z - 31);
				GameObject near = Spawn (jeep.position.z - 29);
				GameObject unseen = Spawn (jeep.position.z + 100);
				unseen.SendMessage ("OnBecameInvisible");
				// One frame lets the Destroy calls take effect; 31 behind is past the limit of 30,
				// and 29 behind is not.
				Engine.Frame ();
				Assert.DoesNotContain (behind, Engine.objects);
				Assert.Contains (near, Engine.objects);
				Assert.DoesNotContain (unseen, Engine.objects);
		}

		[Fact]
		public void AHitByTheJeepsBoxOrWheelCollidersPlaysTheCrashSoundWhileSoundIsOn ()
		{
				GameObject obstacle = Spawn (50);
				// This frame runs Start on each script, so SoundPlayScript sets Instance before
				// any hit.
				Engine.Frame ();
				Collider other = new GameObject ("Wheel").AddComponent<Collider> ();
				// A new object is Untagged, so this hit plays nothing.
				obstacle.SendMessage ("OnCollisionEnter", new Collision { collider = other });
				Assert.Empty (Scenes.sound.oneShots);
				other.gameObject.tag = "WheelColliders";
				obstacle.SendMessage ("OnCollisionEnter", new Collision { collider = other });
				obstacle.SendMessage ("OnCollisionEnter", new Collision { collider = Scenes.jeepBox });
				Assert.Equal (2, Scenes.sound.oneShots.Count);
				Assert.Equal ("Crash", Scenes.sound.oneShots [0].name);
				SoundPlayScript.PlaySound = false;
				obstacle.SendMessage ("OnCollisionEnter", new Collision { collider = Scenes.jeepBox });
				Assert.Equal (2, Scenes.sound.oneShots.Count);
		}

		[Fact]
		public void EachModesObjectsStayWhileItIsOnAndAreRemovedWhenItIsOff ()
		{
				GameObject playerThing = new GameObject ("Coin");
				playerThing.AddComponent<DisablingObstacles> ();
				GameObject jeepThing = new GameObject ("Rock");
				jeepThing.AddComponent<DisablingJeepObstacles> ();
				// Scenes.Game turned Player mode off, so it is turned back on first.
				JeepPower.Player_On = true;
				Engine.Frame ();
				Assert.Contains (playerThing, Engine.objects);
				JeepPower.Player_On = false;
				Engine.Frame ();
				Assert.DoesNotContain (playerThing, Engine.objects);
				Assert.Contains (jeepThing, Engine.objects);
				JeepPower.Jeep_On = false;
				Engine.Frame ();
				Assert.DoesNotContain (jeepThing, Engine.objects);
		}
}
