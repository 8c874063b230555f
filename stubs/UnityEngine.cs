// Stand-in for the Unity engine: only the members the game calls, plus the host's part (Engine:
// the frame loop and the application's pause). Unity can't run here; this lets the game's code run.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// This stub acts at once and handles GameObjects only; Unity defers destruction to the end
		/// of the frame and also destroys a component passed to it.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject gameObject)
			{
				Engine.objects.Remove(gameObject);
				for (int i = 0; i < gameObject.transform.childCount; i++) Destroy(gameObject.transform.GetChild(i).gameObject);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message) => Debug.Log(message);
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value) => activeSelf = value;

		/// <summary>
		/// This stub calls no Awake or OnEnable here, while Unity calls them inside AddComponent on
		/// an active object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		internal MonoBehaviour[] Behaviours() => components.OfType<MonoBehaviour>().ToArray();
	}

	public class Transform : Component
	{
		Transform _parent;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			// This stub adds parent positions only; Unity also applies each parent's rotation and
			// scale.
			get => _parent == null ? localPosition : _parent.position + localPosition;
			set => localPosition = _parent == null ? value : value - _parent.position;
		}

		public Transform parent
		{
			get => _parent;
			set
			{
				_parent?.children.Remove(this);
				_parent = value;
				value?.children.Add(this);
			}
		}

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
	}

	/// <summary>
	/// Main, below, checks no tag here; Unity's Camera.main gives only an enabled camera tagged
	/// MainCamera.
	/// </summary>
	public class Camera : MonoBehaviour
	{
		public float orthographicSize = 5;
		public Rect rect = new Rect(0, 0, 1, 1);

		// The first camera of the scene whose GameObject is active.
		public static Camera main => Engine.objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp01(t);
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
		/// <summary>
		/// This stub keeps the angles as given, so -10 reads back as -10; Unity stores a rotation
		/// and reads angles back from 0 to 360, giving 350.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Keyframe
	{
		public float time, value;
		public Keyframe(float time, float value) { this.time = time; this.value = value; }
	}

	// Evaluated linearly between its keys, and held at the first and last key outside them.
	public class AnimationCurve
	{
		readonly Keyframe[] keys;

		public AnimationCurve(params Keyframe[] keys) { this.keys = keys.OrderBy(k => k.time).ToArray(); }

		/// <summary>
		/// Unity instead interpolates between keys using their tangents.
		/// </summary>
		public float Evaluate(float time)
		{
			if (time <= keys[0].time) return keys[0].value;
			for (int i = 1; i < keys.Length; i++)
			{
				if (time <= keys[i].time)
				{
					Keyframe from = keys[i - 1], to = keys[i];
					return from.value + (to.value - from.value) * (time - from.time) / (to.time - from.time);
				}
			}
			return keys[keys.Length - 1].value;
		}
	}

	public static class Mathf
	{
		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
		public static float Max(float a, float b) => Math.Max(a, b);
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
	}

	public static class Application
	{
		// No store here: the URL is written on the console.
		public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);
	}

	// The host's part, not Unity's API: the scene's objects, the frame loop and the application's pause.
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();

		// One frame: the clock moves on, then each behaviour of each active GameObject gets Start once, then Update.
		public static void Frame(float deltaTime = 1 / 60f)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					Send(behaviour, "Start");
				}
				Send(behaviour, "Update");
			}
		}

		public static void Frames(int count, float deltaTime = 1 / 60f)
		{
			for (int i = 0; i < count; i++) Frame(deltaTime);
		}

		public static void Pause(bool paused)
		{
			foreach (MonoBehaviour behaviour in Behaviours()) Send(behaviour, "OnApplicationPause", paused);
		}

		static MonoBehaviour[] Behaviours() => objects.Where(o => o.activeSelf).SelectMany(o => o.Behaviours()).ToArray();

		static void Send(MonoBehaviour behaviour, string message, params object[] args)
		{
			behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, args);
		}
	}
}
