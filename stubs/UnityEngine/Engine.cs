// A plain stand-in for the Unity 4 engine: the frame loop a host runs, and the engine's static classes with only the
// members the game's scripts call. Nothing is rendered, played or simulated; what is drawn, loaded and opened is kept.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// The host's side: it builds a scene with new GameObject(..), makes prefabs, sets input and runs frames.
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
		internal static double now, levelStart;
		internal static string levelToLoad;

		public static IReadOnlyList<GameObject> objects => scene;

		// A prefab: it is not in the scene and gets no messages; Instantiate makes live copies of it.
		public static GameObject Prefab(string name) => new GameObject(name, false);

		// Starts again from nothing: no objects, time 0, an 800 x 480 screen, no saved values or input, nothing loaded, drawn or opened.
		public static void Reset()
		{
			scene.Clear();
			doomed.Clear();
			now = levelStart = 0;
			levelToLoad = null;
			Time.timeScale = 1;
			Screen.width = 800;
			Screen.height = 480;
			PlayerPrefs.DeleteAll();
			Input.Clear();
			GUI.drawn.Clear();
			Application.loadedLevelName = "";
			Application.openedURLs.Clear();
			Application.quitAsked = false;
		}

		// Runs one frame of the given seconds; returns the name of the level loaded at its end, or null.
		public static string RunFrame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			foreach (MonoBehaviour script in Scripts().Where(s => !s.awoken))
			{
				script.awoken = true;
				Send(script, "Awake");
				Send(script, "Main");
			}
			foreach (MonoBehaviour script in Scripts().Where(s => s.enabled && !s.started))
			{
				script.started = true;
				Send(script, "Start");
			}
			RaycastHit hit;
			if (Input.GetMouseButtonDown(0) && Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
				hit.collider.gameObject.SendMessage("OnMouseDown", null);
			foreach (string message in new[] { "FixedUpdate", "Update" })
			{
				foreach (MonoBehaviour script in Scripts().Where(s => s.started && s.enabled)) Send(script, message);
			}
			foreach (MonoBehaviour script in Scripts())
			{
				foreach (Invocation call in script.invocations.ToArray())
				{
					while (script.invocations.Contains(call) && call.due <= now)
					{
						if (call.repeat < 0) script.invocations.Remove(call);
						Send(script, call.method);
						if (call.repeat <= 0) break;
						call.due += call.repeat;
					}
				}
			}
			GUI.drawn.Clear();
			foreach (MonoBehaviour script in Scripts().Where(s => s.started && s.enabled)) Send(script, "OnGUI");
			foreach (KeyValuePair<Object, double> entry in doomed.Where(d => d.Value <= now).ToArray())
			{
				doomed.Remove(entry);
				if (entry.Key is GameObject gameObject) scene.Remove(gameObject);
				else if (entry.Key is Component component) component.gameObject.components.Remove(component);
			}
			Input.Clear();
			string loaded = levelToLoad;
			levelToLoad = null;
			if (loaded != null)
			{
				scene.Clear();
				doomed.Clear();
				levelStart = now;
			}
			return loaded;
		}

		static MonoBehaviour[] Scripts() => scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();

		internal static void Destroy(Object obj, float t) => doomed.Add(new KeyValuePair<Object, double>(obj, now + t));

		// Unity calls a message by its name; an exception in it is logged and the frame goes on.
		internal static void Send(MonoBehaviour script, string message, object value = null)
		{
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return;
			try
			{
				method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time => (float)Engine.now;
		public static float timeSinceLevelLoad => (float)(Engine.now - Engine.levelStart);
		public static float timeScale { get; set; } = 1;
	}

	public static class Screen
	{
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 480;
		public static int sleepTimeout { get; set; }
	}

	public static class Mathf
	{
		// Half rounds to even, as Unity's does.
		public static int RoundToInt(float f) => (int)Math.Round(f);

		public static float Sin(float f) => (float)Math.Sin(f);
	}

	public static class Random
	{
		static System.Random generator = new System.Random();
		static int seedValue;

		public static int seed { get => seedValue; set { seedValue = value; generator = new System.Random(value); } }

		public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);

		// max is left out.
		public static int Range(int min, int max) => generator.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value) => values[key] = value;

		public static void DeleteAll() => values.Clear();
	}

	// Prints and keeps what is asked; the level is left at the frame's end, and building the next one is the host's part.
	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static readonly List<string> openedURLs = new List<string>();
		public static bool quitAsked { get; internal set; }

		public static void LoadLevel(string name)
		{
			Console.WriteLine("LoadLevel " + name);
			loadedLevelName = name;
			Engine.levelToLoad = name;
		}

		public static void Quit()
		{
			Console.WriteLine("Quit");
			quitAsked = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
			openedURLs.Add(url);
		}
	}

	// The host sets the next frame's input with PressKey, Click and AddTouch; it is cleared at the frame's end.
	public static class Input
	{
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static bool mouseDown;

		public static Touch[] touches { get; private set; } = new Touch[0];
		public static int touchCount => touches.Length;
		public static Vector3 mousePosition { get; private set; }

		public static Touch GetTouch(int index) => touches[index];

		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;

		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

		public static void PressKey(KeyCode key) => keysDown.Add(key);

		public static void Click(Vector3 position)
		{
			mousePosition = position;
			mouseDown = true;
		}

		public static void AddTouch(Vector2 position, TouchPhase phase) => touches = touches.Append(new Touch(position, phase)).ToArray();

		internal static void Clear()
		{
			keysDown.Clear();
			mouseDown = false;
			touches = new Touch[0];
		}
	}

	public static class Physics
	{
		// The nearest enabled collider of an active object whose box the ray crosses within maxDistance.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
		{
			hitInfo = new RaycastHit();
			foreach (GameObject gameObject in Engine.scene.Where(o => o.activeSelf))
			{
				Collider collider = gameObject.GetComponent<Collider>();
				if (collider != null && collider.enabled && Crosses(ray, gameObject.transform, out float distance) && distance <= maxDistance
					&& (hitInfo.collider == null || distance < hitInfo.distance))
				{
					hitInfo.collider = collider;
					hitInfo.distance = distance;
				}
			}
			return hitInfo.collider != null;
		}

		static bool Crosses(Ray ray, Transform box, out float distance)
		{
			float near = 0, far = float.PositiveInfinity;
			for (int axis = 0; axis < 3; axis++)
			{
				float half = Math.Abs(box.localScale[axis]) / 2, low = box.position[axis] - half, high = box.position[axis] + half;
				float origin = ray.origin[axis], direction = ray.direction[axis];
				if (direction == 0)
				{
					if (origin < low || origin > high) far = -1;
					continue;
				}
				float t1 = (low - origin) / direction, t2 = (high - origin) / direction;
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			distance = near;
			return near <= far;
		}
	}

	// Keeps each draw of the current OnGUI pass for the host to read.
	public static class GUI
	{
		public static readonly List<(Rect position, Texture image)> drawn = new List<(Rect position, Texture image)>();

		public static void DrawTexture(Rect position, Texture image) => drawn.Add((position, image));

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) => drawn.Add((position, image));
	}
}
