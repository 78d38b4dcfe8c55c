// Stands in for the Unity engine: only the members that the scripts in src/ call, and the
// host's part (Engine) that builds a scene's objects would need to run them frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// The copy stands in the scene at the position, named as Unity names a clone.
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.transform.position = position;
			return copy;
		}

		public static void Destroy(Object obj)
		{
			Engine.objects.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name);
		}

		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray())
				component.Send(methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		// Calls the method of that name, private ones included, as the engine does.
		internal void Send(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (method != null)
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class Camera : Component
	{
		// A world unit a pixel, from the camera's position.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return new Vector3(transform.position.x + position.x, transform.position.y + position.y, transform.position.z + position.z);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 up { get { return new Vector2(0, 1); } }

		public static Vector2 operator *(float d, Vector2 a) { return new Vector2(d * a.x, d * a.y); }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }

		public override string ToString() { return "(" + x + ", " + y + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
	}

	// What a player's devices would give: the host's part sets these.
	public static class Input
	{
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		// A button is down only in the frame that it was pressed in.
		public static readonly HashSet<string> buttonsDown = new HashSet<string>();
		public static readonly HashSet<int> mouseButtons = new HashSet<int>();
		public static Vector3 mousePosition;

		public static float GetAxisRaw(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0f;
		}

		public static bool GetButtonDown(string buttonName) { return buttonsDown.Contains(buttonName); }
		public static bool GetMouseButton(int button) { return mouseButtons.Contains(button); }
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Time
	{
		// Kept across level loads, as in Unity.
		public static float timeScale = 1f;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Debug.Log("Level loaded: " + name);
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static void SetInt(string key, int value) { ints[key] = value; }

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// The host's part: the scene's objects, and the frame that the engine runs over them.
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<KeyValuePair<IEnumerator, float>> waiting = new List<KeyValuePair<IEnumerator, float>>();
		static float scaledTime;
		// Scaled time not yet run as physics steps, one every fixedStep seconds as in Unity.
		static float physicsTime;
		const float fixedStep = 0.02f;

		public static void Frame(float seconds)
		{
			// The frame's scaled time, read once as Unity does, for the physics steps and the waits.
			float scaledSeconds = seconds * Time.timeScale;
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components)
					if (c is MonoBehaviour)
						all.Add((MonoBehaviour)c);
			List<MonoBehaviour> fresh = all.FindAll(b => !b.started);
			foreach (MonoBehaviour b in fresh)
				b.Send("Awake");
			foreach (MonoBehaviour b in fresh)
			{
				b.started = true;
				b.Send("Start");
			}
			// A frame shorter than a step runs no FixedUpdate; a longer one may run several.
			for (physicsTime += scaledSeconds; physicsTime >= fixedStep; physicsTime -= fixedStep)
				foreach (MonoBehaviour b in all)
					b.Send("FixedUpdate");
			foreach (MonoBehaviour b in all)
				b.Send("Update");
			// WaitForSeconds counts scaled time, so a timeScale of 0 holds it.
			scaledTime += scaledSeconds;
			foreach (KeyValuePair<IEnumerator, float> w in waiting.ToArray())
				if (w.Value <= scaledTime)
				{
					waiting.Remove(w);
					Resume(w.Key);
				}
			Input.buttonsDown.Clear();
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				waiting.Add(new KeyValuePair<IEnumerator, float>(routine, scaledTime + (wait == null ? 0f : wait.seconds)));
			}
		}

		// An empty scene and the state that the engine has at launch.
		public static void Reset()
		{
			objects.Clear();
			waiting.Clear();
			scaledTime = 0f;
			physicsTime = 0f;
			Time.timeScale = 1f;
			Cursor.visible = true;
			Application.loadedLevelName = null;
			PlayerPrefs.ints.Clear();
			Input.axes.Clear();
			Input.buttonsDown.Clear();
			Input.mouseButtons.Clear();
			Input.mousePosition = new Vector3();
			Advertisements.Advertisement.Reset();
		}
	}
}
