// Stand-in for the Unity engine, which is not rebuilt here: only the members src/ calls, and Engine,
// a small frame loop that does the host's part (Awake on AddComponent, Start, Update, coroutines, OnGUI).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		/// <summary>
		/// Removes the GameObject from the scene at once, and a component passed here removes
		/// nothing; Unity destroys either one, at the end of the frame.
		/// </summary>
		public static void Destroy(Object o) { Engine.scene.Remove(o as GameObject); }
	}
	public class Component : Object { public GameObject gameObject; }
	public class Renderer : Component { public Material sharedMaterial; }
	public class Material : Object {}
	public class Texture : Object {}
	public class WaitForSeconds { public float seconds; public WaitForSeconds(float s) { seconds = s; } }

	public class MonoBehaviour : Component {
		public static void print(object o) { Console.WriteLine(o); }
		public void StartCoroutine_Auto(IEnumerator e) { Engine.Run(this, e); }
	}

	public class GameObject : Object {
		public string name;
		public List<Component> components = new();
		public GameObject(string name) { this.name = name; Engine.scene.Add(this); }
		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			Engine.Call(c, "Awake");
			return c;
		}
		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public static GameObject Find(string name) { return Engine.scene.Find(g => g.name == name); }
		public void SendMessage(string method, params object[] args) {
			if (components.Count(c => Engine.Call(c, method, args)) == 0) Console.Error.WriteLine("SendMessage " + method + " has no receiver!");
		}
	}

	public static class Engine {
		public static List<GameObject> scene = new();
		public static Vector2? click;
		static HashSet<Component> started = new();
		static List<(Component c, IEnumerator e, float at)> routines = new();

		public static bool Call(Component c, string name, params object[] args) {
			// Only public methods are found here, while Unity also calls private Start, Update and
			// message methods.
			var m = c.GetType().GetMethod(name);
			if (m == null) return false;
			if (m.Invoke(c, args) is IEnumerator e) Run(c, e);
			return true;
		}
		public static void Run(Component c, IEnumerator e) {
			if (e.MoveNext()) routines.Add((c, e, Time.time + ((e.Current as WaitForSeconds)?.seconds ?? 0f)));
		}
		static List<Component> Live() { return scene.SelectMany(g => g.components).ToList(); }

		public static void Frame(float seconds) {
			Time.time += seconds * Time.timeScale;
			Time.timeSinceLevelLoad += seconds * Time.timeScale;
			foreach (var c in Live()) if (started.Add(c)) Call(c, "Start");
			foreach (var c in Live()) Call(c, "Update");
			foreach (var r in routines.ToList()) {
				if (r.at > Time.time) continue;
				routines.Remove(r);
				if (scene.Contains(r.c.gameObject)) Run(r.c, r.e);
			}
			foreach (var c in Live()) Call(c, "OnGUI");
			click = null;
		}
	}

	public static class Time { public static float time, timeScale = 1f, timeSinceLevelLoad; }

	public static class Input {
		public static Touch[] touches = {};
		public static int touchCount { get { return touches.Length; } }
	}
	public struct Touch { public TouchPhase phase; public Vector2 position; }
	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public float magnitude { get { return (float) Math.Sqrt(x * x + y * y); } }
	}
	public static class Mathf {
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Sign(float f) { return f >= 0f ? 1f : -1f; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}
	// Pressed in the frame when the host's click (origin top left) falls inside it.
	public static class GUI {
		public static bool Button(Rect r, string text) {
			return Engine.click is Vector2 p && p.x >= r.x && p.x < r.x + r.width && p.y >= r.y && p.y < r.y + r.height;
		}
		public static bool Button(Rect r, Texture image) { return Button(r, ""); }
	}

	public enum QualityLevel { Fastest, Good, Fantastic }
	public static class QualitySettings { public static QualityLevel currentLevel; }
	public static class Application {
		public static string loadedLevelName;
		/// <summary>
		/// Only records the name and resets timeSinceLevelLoad; every object stays in the scene,
		/// whereas Unity replaces the scene's objects with the loaded level's.
		/// </summary>
		public static void LoadLevel(string name) { loadedLevelName = name; Time.timeSinceLevelLoad = 0f; }
	}
}
