// The host's part that Unity's scenes would do: it builds the objects, sets their inspector
// fields, runs frames, presses the buttons and sets the input as a player would.
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

// Timed switches: each loads its level when its time is up.
GameObject timers = new GameObject("Timers");
timers.AddComponent<Rating>(); timers.AddComponent<Time1>(); timers.AddComponent<Timer>(); timers.AddComponent<Timer1>();
timers.AddComponent<Timer2>(); timers.AddComponent<Timer3>(); timers.AddComponent<Timer4>(); timers.AddComponent<Timer5>();
timers.AddComponent<Timer6>(); timers.AddComponent<Timer7>(); timers.AddComponent<Timer8>(); timers.AddComponent<Timer9>();
timers.AddComponent<TimerContinue>(); timers.AddComponent<TimerReward>(); timers.AddComponent<TimerReward1>();
for (int second = 1; second <= 5; second++)
{
	Console.WriteLine("-- " + second + " s");
	Engine.Frame(1f);
}

// The pause and restart buttons.
GameObject buttons = new GameObject("Buttons");
uiManager pause = buttons.AddComponent<uiManager>();
pause.someSound = buttons.AddComponent<AudioSource>();
uiManager3 restart = buttons.AddComponent<uiManager3>();
restart.someSound = pause.someSound;
pause.Pause();
Console.WriteLine("Pause: timeScale " + Time.timeScale);
pause.Pause();
Console.WriteLine("Pause again: timeScale " + Time.timeScale);
restart.Reset();

// Quit shows the interstitial through the AdManager; a reward button asks for a rewarded video.
new GameObject("AdManager").AddComponent<AdManager>().gameId = "1234567";
Quit1 quit = buttons.AddComponent<Quit1>();
Reward5 reward = buttons.AddComponent<Reward5>();
reward.gameId = "1234567";
Engine.Frame(0.1f);
quit.QUIT1();
Console.WriteLine("Ad asked for: " + Advertisement.placementShown);
reward.RewardFive("Level5");
Console.WriteLine("Ad asked for: " + Advertisement.placementShown + "; Level5 unlocked: " + PlayerPrefs.GetInt("Level5"));

// The pizza score.
GameObject score = new GameObject("Score");
Text scoreText = score.AddComponent<Text>();
score.AddComponent<ScoreManager>();
Engine.Frame(0.1f);
ScoreManager.AddPoints(5);
Engine.Frame(0.1f);
Console.WriteLine("Score text:" + scoreText.text);

// A tap target, with the left button held over it.
GameObject target = new GameObject("Target");
target.transform.position = new Vector3(2f, 3f, 0f);
Test_Click click = target.AddComponent<Test_Click>();
click.PS = new GameObject("PS");
click.someSound = target.AddComponent<AudioSource>();
Engine.Frame(0.1f);
Input.mouseButtons.Add(0);
target.SendMessage("OnMouseOver");
Input.mouseButtons.Clear();
Console.WriteLine("Target tapped: in the scene " + (GameObject.Find("Target") != null) + ", burst at " + GameObject.Find("PS(Clone)").transform.position);

// The player, moved right and then jumping.
GameObject player = new GameObject("Player");
Rigidbody2D body = player.AddComponent<Rigidbody2D>();
VirtualJoystick joystick = player.AddComponent<VirtualJoystick>();
joystick.someSound = player.AddComponent<AudioSource>();
joystick.moveSpeed = 2f;
joystick.jumpVelocity = 5f;
Input.axes["Horizontal"] = 1f;
Engine.Frame(0.02f);
Console.WriteLine("Player moving right: velocity " + body.velocity);
Input.buttonsDown.Add("Jump");
Engine.Frame(0.02f);
// The press is kept for the next frame's physics step.
Engine.Frame(0.02f);
Console.WriteLine("Player jumped: velocity " + body.velocity);

// The crosshair follows the mouse.
new GameObject("crosshair");
GameObject view = new GameObject("Main Camera");
view.transform.position = new Vector3(0f, 0f, -10f);
view.AddComponent<Camera>();
view.AddComponent<crosshair>();
Input.mousePosition = new Vector3(120f, 80f, 0f);
Engine.Frame(0.02f);
Console.WriteLine("Crosshair at " + GameObject.Find("crosshair").transform.position + "; cursor visible: " + Cursor.visible);
