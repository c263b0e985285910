// A stand-in for the Unity engine, which can't run here: only the members the scripts call, and the
// few that the host side (the example and the tests) needs to make objects and set the host's state.
// No renderer, no scenes and no physics engine: the host steps the bodies itself.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2(0, 0); } }

		public Vector2 normalized {
			get {
				float length = Distance(this, zero);
				return length > 1E-05f ? this * (1 / length) : zero;
			}
		}

		public static float Distance (Vector2 a, Vector2 b) {
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		}

		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }

		public override string ToString () {
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		internal static Vector3 Cross (Vector3 a, Vector3 b) {
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public override string ToString () {
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class GameObject {
		public Transform transform { get; } = new Transform();
		internal List<Component> components = new List<Component>();

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component {
			return (T)gameObject.components.Find(component => component is T);
		}
	}

	public class MonoBehaviour : Component {}

	// Positions and axes are kept in world space; a move or turn is handed on to the children.
	public class Transform {
		private Vector3 worldPosition, up = new Vector3(0, 1, 0);
		private Transform parentTransform;
		private List<Transform> children = new List<Transform>();

		public Vector3 right { get; private set; } = new Vector3(1, 0, 0);
		public Vector3 forward { get; private set; } = new Vector3(0, 0, 1);

		public Vector3 position {
			get { return worldPosition; }
			set {
				Vector3 delta = value - worldPosition;
				worldPosition = value;
				foreach (Transform child in children)
					child.position += delta;
			}
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		// About its own axes, as Unity turns them: y first, then x, then z.
		public void Rotate (float xAngle, float yAngle, float zAngle) {
			RotateAround(worldPosition, up, yAngle);
			RotateAround(worldPosition, right, xAngle);
			RotateAround(worldPosition, forward, zAngle);
		}

		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			worldPosition = point + Turn(worldPosition - point, axis, angle);
			right = Turn(right, axis, angle);
			up = Turn(up, axis, angle);
			forward = Turn(forward, axis, angle);
			foreach (Transform child in children)
				child.RotateAround(point, axis, angle);
		}

		// Rodrigues' rotation about a unit axis; in Unity's left-handed axes a positive angle about
		// y turns forward (0, 0, 1) to (1, 0, 0).
		private static Vector3 Turn (Vector3 v, Vector3 axis, float angle) {
			double radians = angle * Math.PI / 180;
			float cos = (float)Math.Cos(radians), sin = (float)Math.Sin(radians);
			float dot = axis.x * v.x + axis.y * v.y + axis.z * v.z;
			return v * cos + Vector3.Cross(axis, v) * sin + axis * (dot * (1 - cos));
		}
	}

	public class Camera : Component {
		public static Camera main;
	}

	// Mass 1 and Unity's default force mode: a force changes the velocity by force × Time.deltaTime.
	public class Rigidbody : Component {
		public Vector3 velocity, angularVelocity;

		public void AddForce (Vector3 force) {
			velocity += force * Time.deltaTime;
		}

		public void AddForceAtPosition (Vector3 force, Vector3 position) {
			AddForce(force);
			angularVelocity += Vector3.Cross(position - transform.position, force) * Time.deltaTime;
		}
	}

	public static class Screen {
		public static int width, height;
	}

	public static class Time {
		public static float deltaTime;
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	// Screen pixels, y up from the bottom-left.
	public struct Touch {
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static List<KeyCode> keysDown = new List<KeyCode>();

		public static bool GetKeyDown (KeyCode key) {
			return keysDown.Contains(key);
		}
	}

	// GUI rects have y down from the top-left. There is no renderer: a draw is written on the console.
	public static class GUI {
		public static Color color = new Color(1, 1, 1, 1);

		public static void DrawTexture (Rect position, Texture2D image) {
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "draw ({0:F2}, {1:F2}, {2:F2}, {3:F2}) alpha {4:F2}",
				position.x, position.y, position.width, position.height, color.a));
		}
	}

	// A blank placeholder for the art.
	public class Texture2D {}

	public class GUIStyle {
		public int fontSize;
	}

	public class HideInInspector : Attribute {}

	// Held in memory for the run.
	public static class PlayerPrefs {
		private static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt (string key) {
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static void DeleteAll () {
			values.Clear();
		}
	}

	// No scene is loaded: it keeps the name of the level last asked for, and that the game asked to quit.
	public static class Application {
		public static string loadedLevelName;
		public static bool quitRequested;

		public static void LoadLevel (string name) {
			loadedLevelName = name;
		}

		public static void Quit () {
			quitRequested = true;
		}
	}
}
