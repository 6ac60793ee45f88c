// A stand-in for the Unity engine: only the members the piano and the example call.
// It keeps sound and drawing as state, and plays and shows nothing.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		protected static List<GameObject> made = new List<GameObject>();
		public static T[] FindObjectsOfType<T> () where T : Component {
			List<T> found = new List<T>();
			foreach (GameObject g in made) foreach (Component c in g.components) if (c is T t) found.Add(t);
			return found.ToArray();
		}
	}
	public class Component : Object {
		public GameObject gameObject;
	}
	public class MonoBehaviour : Component {}
	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		public GameObject (string name) { this.name = name; made.Add(this); }
		public T AddComponent<T> () where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) if (c is T t) return t;
			return null;
		}
		public void SendMessage (string methodName) {
			foreach (Component c in components) c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
		}
	}
	public class AudioClip : Object {}
	public class AudioSource : Component {
		public AudioClip clip;
		public float pitch = 1, volume = 1;
		public bool isPlaying;
		/// <summary>
		/// In Unity isPlaying turns false when the clip ends or is stopped; here it stays true once
		/// set.
		/// </summary>
		public void Play () { isPlaying = true; }
	}
	public class Texture2D : Object {}
	public class GUIStyle {}
	public class GUISkin { public GUIStyle horizontalSlider, verticalSlider; }
	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}
	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}
	public static class Mathf {
		public static float Pow (float f, float p) { return (float)System.Math.Pow(f, p); }
	}
	public static class Screen { public static int width, height; }
	public enum TouchPhase { Began, Moved, Ended, Canceled }
	public struct Touch {
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch (int index) { return touches[index]; }
	}
	/// <summary>
	/// Unity numbers MouseDrag 3 and Repaint 7 among more types; here the four are 0 to 3, the
	/// order the example's cast relies on.
	/// </summary>
	public enum EventType { MouseDown, MouseUp, MouseDrag, Repaint }
	public class Event {
		public static Event current;
		public EventType type;
		public Vector2 mousePosition;
	}
	public static class GUI {
		// Each DrawTexture call in order, for the host to read as what would be shown.
		public static List<(Texture2D texture, Rect rect)> drawn = new List<(Texture2D, Rect)>();
		public static GUISkin skin = new GUISkin();
		public static void DrawTexture (Rect rect, Texture2D image) { drawn.Add((image, rect)); }
		/// <summary>
		/// Any mouse-up inside the rect counts, while Unity also needs the press to have begun on
		/// the button.
		/// </summary>
		public static bool Button (Rect rect, string text, GUIStyle style) {
			return Event.current.type == EventType.MouseUp && rect.Contains(Event.current.mousePosition);
		}
		static float Slider (Rect rect, float value, float from, float to, float along) {
			EventType t = Event.current.type;
			return (t == EventType.MouseDown || t == EventType.MouseDrag) && rect.Contains(Event.current.mousePosition) ? from + (to - from) * along : value;
		}
		public static float HorizontalSlider (Rect rect, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb) {
			return Slider(rect, value, leftValue, rightValue, (Event.current.mousePosition.x - rect.x) / rect.width);
		}
		public static float VerticalSlider (Rect rect, float value, float topValue, float bottomValue, GUIStyle slider, GUIStyle thumb) {
			return Slider(rect, value, topValue, bottomValue, (Event.current.mousePosition.y - rect.y) / rect.height);
		}
	}
}
