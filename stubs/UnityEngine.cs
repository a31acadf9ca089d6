/*
 * Stand-in for the Unity engine: only the UnityEngine members that the scripts in src/ call, and
 * the state the host in example/ sets and reads to drive them. There is no rendering, sound or
 * physics: a camera maps a screen point one to one onto world x and y and looks along +z, a ray
 * hits the nearest collider box that holds its x and y, and collisions come from the host.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		/// <summary>
		/// Destroys at once: the object leaves the scene list and tests false immediately, where
		/// Unity waits until after the current Update loop. A destroyed component also stays in its
		/// object's list, where Unity removes it.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			GameObject g = obj as GameObject;
			if (g == null)
				return;
			GameObject.scene.Remove(g);
			foreach (Component c in g.components)
				c.destroyed = true;
			foreach (Transform child in g.transform.children)
				Destroy(child.gameObject);
		}

		/// <summary>
		/// Casts to GameObject, so a component argument throws, where Unity accepts a component and
		/// keeps its object.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).keep = true;
		}

		public static implicit operator bool(Object obj)
		{
			return (object)obj != null && !obj.destroyed;
		}
	}

	public class GameObject : Object
	{
		// The loaded scene's objects in the order they were made: what FindWithTag and Raycast
		// search and the host drives.
		public static List<GameObject> scene = new List<GameObject>();
		public string tag = "Untagged";
		public Transform transform;
		public List<Component> components = new List<Component>();
		// Set by DontDestroyOnLoad: the host keeps the object when it loads another scene.
		public bool keep;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject g in scene)
				if (g.tag == tag && g.activeInHierarchy)
					return g;
			return null;
		}

		public void SendMessageUpwards(string methodName, object value)
		{
			bool received = false;
			for (Transform t = transform; t != null; t = t.parent)
				foreach (Component c in t.gameObject.components)
				{
					MethodInfo method = c is MonoBehaviour ? c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
					if (method == null)
						continue;
					method.Invoke(c, new object[] { value });
					received = true;
				}
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 eulerAngles;

		// Setting the parent keeps the world position, as Unity does.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = world;
			}
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Quaternion rotation
		{
			get { return Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); }
			set { eulerAngles = value.eulerAngles; }
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		// The scripts only move unrotated objects this way, so local and world axes agree.
		public void Translate(float x, float y, float z)
		{
			position = position + new Vector3(x, y, z);
		}

		/// <summary>
		/// Adds to the Euler angles and wraps with %, which keeps negatives negative; Unity turns
		/// in local space by quaternion and reports angles from 0 to 360.
		/// </summary>
		public void Rotate(float x, float y, float z)
		{
			eulerAngles = new Vector3((eulerAngles.x + x) % 360, (eulerAngles.y + y) % 360, (eulerAngles.z + z) % 360);
		}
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

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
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
	}

	// Holds its Euler angles: nothing here turns one rotation by another.
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0}, {1}, {2}, {3})", r, g, b, a);
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject g in GameObject.scene)
				{
					Camera camera = g.GetComponent<Camera>();
					if (g.tag == "MainCamera" && g.activeInHierarchy && camera != null && camera.enabled)
						return camera;
				}
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0, 0, 1));
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject g in GameObject.scene)
				foreach (Component c in g.components)
				{
					Collider collider = c as Collider;
					if (collider == null || !collider.enabled || !g.activeInHierarchy)
						continue;
					Vector3 p = g.transform.position;
					Vector3 size = collider is BoxCollider ? ((BoxCollider)collider).size : new Vector3(1, 1, 1);
					if (Math.Abs(ray.origin.x - p.x) <= size.x / 2 && Math.Abs(ray.origin.y - p.y) <= size.y / 2 && p.z >= ray.origin.z && p.z < nearest)
					{
						nearest = p.z;
						hit.collider = collider;
					}
				}
			return hit.collider != null;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class WheelCollider : Collider
	{
		public float motorTorque;
		public float steerAngle;
	}

	public class Collision
	{
		public GameObject gameObject;

		public Collision(GameObject gameObject)
		{
			this.gameObject = gameObject;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	// The current frame's input, which the host sets.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseDown, mouseUp;
		public static string keyDown;
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static bool GetKeyDown(string name) { return name == keyDown; }
		public static Touch GetTouch(int index) { return touches[index]; }

		public static float GetAxis(string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		// The length of a frame, which the host sets.
		public static float unscaledDeltaTime = 0.02f;
		public static float deltaTime { get { return unscaledDeltaTime * timeScale; } }
	}

	public static class PlayerPrefs
	{
		// The saved values by key, each an int or a string.
		public static SortedDictionary<string, object> saved = new SortedDictionary<string, object>();

		public static int GetInt(string key)
		{
			object value;
			return saved.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static string GetString(string key)
		{
			object value;
			return saved.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static void SetInt(string key, int value) { saved[key] = value; }
		public static void SetString(string key, string value) { saved[key] = value; }
	}

	public static class Application
	{
		// The scenes in build order, and the one asked for, which the host loads at the next frame.
		public static string[] scenes = new string[0];
		public static int requested = -1;
		public static int loadedLevel;

		public static void LoadLevel(string name)
		{
			LoadLevel(Array.FindIndex(scenes, s => string.Equals(s, name, StringComparison.OrdinalIgnoreCase)));
		}

		public static void LoadLevel(int index)
		{
			if (index >= 0 && index < scenes.Length)
				requested = index;
			else
				Debug.LogError("Level couldn't be loaded because it is not in the build");
		}

		/// <summary>
		/// Only logs quit and the program goes on, where Unity closes the player.
		/// </summary>
		public static void Quit()
		{
			Debug.Log("quit");
		}

		public static void OpenURL(string url)
		{
			// Only logs the address instead of opening it.
			Debug.Log("open " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("error: " + message);
		}
	}

	public static class RenderSettings
	{
		public static bool fog;
		public static Material skybox;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Screen
	{
		public static bool showCursor = true;
	}

	public enum AudioRolloffMode { Logarithmic, Linear, Custom }

	// Silent: nothing here plays sound.
	public class AudioSource : Behaviour
	{
		public AudioRolloffMode rolloffMode;
		public void Play() { }
		public void PlayOneShot(AudioClip clip) { }
	}

	// Blank placeholders for the project's art, sound and materials, known by their names.
	public class AudioClip : Object { }
	public class Sprite : Object { }
	public class Material : Object { }

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public bool enabled = true;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Light : Behaviour
	{
		public Color color = new Color(1, 1, 1, 1);
	}
}
