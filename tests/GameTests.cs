using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The scripts share the engine's static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance for every test, so each test starts with an empty scene, a
	/// timeScale of 1 and no saved prefs.
	/// </summary>
	public GameTests()
	{
		Engine.Reset();
	}

	// The script on a new scene object, with a sound in its someSound field as the inspector sets it.
	static MonoBehaviour Place(Type type, out AudioSource sound)
	{
		// Creating the object adds it to the scene under the script's type name, which is how
		// GameObject.Find later tells whether a script's object was destroyed.
		GameObject o = new GameObject(type.Name);
		sound = o.AddComponent<AudioSource>();
		// AddComponent has a new() constraint, so a caller holding only a Type has to build the
		// closed generic method through reflection.
		MonoBehaviour script = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(o, null);
		// A script with no someSound field gets no assignment, but its object still carries the
		// AudioSource.
		type.GetField("someSound")?.SetValue(script, sound);
		return script;
	}

	static T Place<T>(out AudioSource sound) where T : MonoBehaviour
	{
		return (T)Place(typeof(T), out sound);
	}

	[Fact]
	public void EachTimedSwitchLoadsItsLevelOnlyWhenItsTimeIsUp()
	{
		// Each entry gives the seconds until the switch and the level it must load.
		var switches = new Dictionary<Type, (float seconds, string level)> {
			{ typeof(Rating), (2f, "Logo") }, { typeof(Time1), (3f, "Level11") }, { typeof(Timer), (5f, "Level22") },
			{ typeof(Timer1), (5f, "Level33") }, { typeof(Timer2), (5f, "2") }, { typeof(Timer3), (5f, "Level55") },
			{ typeof(Timer4), (5f, "Level66") }, { typeof(Timer5), (5f, "Level77") }, { typeof(Timer6), (5f, "Level88") },
			{ typeof(Timer7), (5f, "Level99") }, { typeof(Timer8), (5f, "Level100") }, { typeof(Timer9), (5f, "1") },
			{ typeof(TimerContinue), (2f, "MainMenu") }, { typeof(TimerReward), (1f, "Level") }, { typeof(TimerReward1), (1f, "Continue") },
		};
		foreach (var s in switches)
		{
			// Without this reset, the previous script's waits and its loaded level would carry
			// over into the next case.
			Engine.Reset();
			Place(s.Key, out _);
			// Awake and Start run before the frame's time is added, so time counts from zero. Half
			// a second short, no level must be loaded yet.
			Engine.Frame(s.Value.seconds - 0.5f);
			Assert.Null(Application.loadedLevelName);
			Engine.Frame(0.5f);
			Assert.Equal(s.Value.level, Application.loadedLevelName);
		}
	}

	[Fact]
	public void PauseTogglesTimeAndHoldsTheTimedSwitch()
	{
		AudioSource sound;
		uiManager pause = Place<uiManager>(out sound);
		Place<Timer>(out _);
		// One second has passed, so four remain of Timer's five.
		Engine.Frame(1f);
		pause.Pause();
		Assert.True(sound.isPlaying);
		Assert.Equal(0f, Time.timeScale);
		// At a timeScale of 0, sixty seconds add no scaled time, so the wait does not advance.
		Engine.Frame(60f);
		Assert.Null(Application.loadedLevelName);
		pause.Pause();
		Assert.Equal(1f, Time.timeScale);
		// 1 + 0 + 4 = 5 scaled seconds, so the time is now up.
		Engine.Frame(4f);
		Assert.Equal("Level22", Application.loadedLevelName);
		// A scale that is neither 0 nor 1 is expected to stay as it is when Pause is pressed.
		Time.timeScale = 0.5f;
		pause.Pause();
		Assert.Equal(0.5f, Time.timeScale);
	}

	[Fact]
	public void EachResetPlaysItsSoundAndLoadsItsLevel()
	{
		var resets = new Dictionary<Type, string> {
			{ typeof(uiManager1), "Level11" }, { typeof(uiManager2), "Level22" }, { typeof(uiManager3), "Level33" },
			{ typeof(uiManager4), "Level44" }, { typeof(uiManager5), "Level55" }, { typeof(uiManager6), "Level66" },
			{ typeof(uiManager7), "Level77" }, { typeof(uiManager8), "Level88" }, { typeof(uiManager9), "Level99" },
			{ typeof(uiManager10), "Level100" },
		};
		foreach (var r in resets)
		{
			AudioSource sound;
			MonoBehaviour script = Place(r.Key, out sound);
			Engine.Frame(0.1f);
			r.Key.GetMethod("Reset").Invoke(script, null);
			Assert.True(sound.isPlaying);
			Assert.Equal(r.Value, Application.loadedLevelName);
		}
	}

	[Fact]
	public void QuitAsksForTheInterstitialAndLoadsMainMenu()
	{
		AdManager ads = new GameObject("AdManager").AddComponent<AdManager>();
		// gameId must be set before the frame, because AdManager's Awake passes it to
		// Advertisement.Initialize.
		ads.gameId = "1234567";
		Quit1 quit = Place<Quit1>(out _);
		Engine.Frame(0.1f);
		quit.QUIT1();
		Assert.Equal("1234567", Advertisement.gameId);
		Assert.Equal("video", Advertisement.placementShown);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void OnlyAFinishedRewardAdUnlocksItsLevel()
	{
		var rewards = new Dictionary<Type, string> {
			{ typeof(Reward5), "RewardFive" }, { typeof(Reward6), "RewardSix" }, { typeof(Reward7), "RewardSeven" },
			{ typeof(Reward8), "RewardEight" }, { typeof(Reward9), "RewardNine" }, { typeof(Reward10), "RewardTen" },
		};
		int level = 5;
		foreach (var r in rewards)
		{
			// Every ad result is tried for each script, but only Finished may unlock a level and
			// load one.
			foreach (ShowResult result in new[] { ShowResult.Skipped, ShowResult.Failed, ShowResult.Finished })
			{
				Engine.Reset();
				Advertisement.result = result;
				MonoBehaviour script = Place(r.Key, out _);
				Engine.Frame(0.1f);
				// The argument differs from every level name, so the expected key comes only from
				// the script type: Reward5 maps to Level5 and so on, in the order listed.
				r.Key.GetMethod(r.Value).Invoke(script, new object[] { "word" });
				bool finished = result == ShowResult.Finished;
				Assert.Equal("rewardedVideo", Advertisement.placementShown);
				// The default of -1 tells an unset key apart from a stored 0.
				Assert.Equal(finished ? 1 : -1, PlayerPrefs.GetInt("Level" + level, -1));
				Assert.Equal(finished ? "Level" : null, Application.loadedLevelName);
			}
			level++;
		}
	}

	[Fact]
	public void ScoreStartsAtZeroAddsUpAndShowsNoNegativeTotal()
	{
		// The score left behind is 7; the first frame must still show 0.
		ScoreManager.score = 7;
		GameObject o = new GameObject("Score");
		Text text = o.AddComponent<Text>();
		o.AddComponent<ScoreManager>();
		Engine.Frame(0.1f);
		Assert.Equal(" PIZZA : 0", text.text);
		ScoreManager.AddPoints(3);
		ScoreManager.AddPoints(2);
		Engine.Frame(0.1f);
		Assert.Equal(" PIZZA : 5", text.text);
		// 5 - 8 = -3, yet the text must show 0.
		ScoreManager.AddPoints(-8);
		Engine.Frame(0.1f);
		Assert.Equal(" PIZZA : 0", text.text);
	}

	[Fact]
	public void TargetUnderTheHeldLeftButtonBurstsAndGoes()
	{
		AudioSource sound;
		Test_Click target = Place<Test_Click>(out sound);
		target.PS = new GameObject("PS");
		target.transform.position = new Vector3(2f, 3f, 0f);
		// The timeScale of 0 lets the test see the tap set it back to 1.
		Time.timeScale = 0f;
		Engine.Frame(0.1f);
		// The right button alone must not count as a tap.
		Input.mouseButtons.Add(1);
		target.gameObject.SendMessage("OnMouseOver");
		Assert.False(sound.isPlaying);
		Assert.Equal(0f, Time.timeScale);
		Assert.Null(GameObject.Find("PS(Clone)"));
		Input.mouseButtons.Add(0);
		target.gameObject.SendMessage("OnMouseOver");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(sound.isPlaying);
		// Instantiate names the copy "PS(Clone)" and places it at the target's position.
		Assert.Equal(new Vector3(2f, 3f, 0f), GameObject.Find("PS(Clone)").transform.position);
		Assert.Null(GameObject.Find("Test_Click"));
	}

	[Fact]
	public void JumpAddsJumpVelocityUpwardAndPlaysTheSound()
	{
		AudioSource sound;
		VirtualJoystick player = Place<VirtualJoystick>(out sound);
		Rigidbody2D body = player.gameObject.AddComponent<Rigidbody2D>();
		player.jumpVelocity = 4f;
		body.velocity = new Vector2(0f, 1.5f);
		// A 0.02 s frame runs exactly one FixedUpdate, with no jump pressed.
		Engine.Frame(0.02f);
		Assert.False(sound.isPlaying);
		Input.buttonsDown.Add("Jump");
		Engine.Frame(0.02f);
		Engine.Frame(0.02f);
		// 1.5 + 4 = 5.5: the velocity gains one jump, not one per frame.
		Assert.Equal(5.5f, body.velocity.y);
		Assert.True(sound.isPlaying);
		// A press on a frame too short for a physics step still jumps.
		Input.buttonsDown.Add("Jump");
		// 0.01 is shorter than a step, so no FixedUpdate runs and buttonsDown is cleared. The next
		// 0.01 completes a step: 5.5 + 4 = 9.5.
		Engine.Frame(0.01f);
		Engine.Frame(0.01f);
		Assert.Equal(9.5f, body.velocity.y);
	}

	[Fact]
	public void HorizontalInputMovesThePlayerAndKeepsItsVerticalVelocity()
	{
		VirtualJoystick player = Place<VirtualJoystick>(out _);
		Rigidbody2D body = player.gameObject.AddComponent<Rigidbody2D>();
		player.moveSpeed = 3f;
		body.velocity = new Vector2(0f, 2f);
		Input.axes["Horizontal"] = 1f;
		Engine.Frame(0.02f);
		// x is the axis times moveSpeed, 1 × 3, and y keeps its 2.
		Assert.Equal(new Vector2(3f, 2f), body.velocity);
		Input.axes["Horizontal"] = -1f;
		Engine.Frame(0.02f);
		Assert.Equal(new Vector2(-3f, 2f), body.velocity);
	}

	[Fact]
	public void CrosshairFollowsTheMouseAtDepthMinusNineAndHidesTheCursor()
	{
		GameObject mark = new GameObject("crosshair");
		GameObject view = new GameObject("Main Camera");
		view.transform.position = new Vector3(-5f, -3f, -10f);
		view.AddComponent<Camera>();
		view.AddComponent<crosshair>();
		Input.mousePosition = new Vector3(100f, 40f, 0f);
		Engine.Frame(0.1f);
		// ScreenToWorldPoint adds the camera's position: -5 + 100 = 95 and -3 + 40 = 37. Its z
		// would be -10, so the expected -9 must come from the script.
		Assert.Equal(new Vector3(95f, 37f, -9f), mark.transform.position);
		Assert.False(Cursor.visible);
	}
}
