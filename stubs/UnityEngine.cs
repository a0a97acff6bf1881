// Stand-in for the Unity engine (UnityEngine): a plain runner for the game's scripts, not Unity.
// It holds only the members the scripts call, and the host's part in Engine: it runs the loaded
// scene frame by frame (Start, Update, Invoke, coroutines, delayed Destroy) and, as physics is not
// rebuilt, lets the host say when colliders touch. Nothing is drawn, animated or played.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's part: the loaded scene's objects, its clock and its frames.</summary>
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(double due, int frame, GameObject owner, Action action)> pending = new List<(double, int, GameObject, Action)>();
		static double time;
		static int frame;

		/// <summary>One frame: Start once, then Update, on the enabled behaviours of active objects;
		/// then due Invoke calls, coroutine steps and delayed Destroy.</summary>
		public static void Frame()
		{
			time += Time.deltaTime;
			frame++;
			var live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
			foreach (var b in live.Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Start");
			}
			foreach (var b in live.Where(b => !b.gameObject.destroyed && b.gameObject.activeInHierarchy && b.enabled))
				Call(b, "Update");
			foreach (var p in pending.Where(p => p.frame < frame && p.due <= time).ToList())
			{
				pending.Remove(p);
				if (!p.owner.destroyed)
					p.action();
			}
			Input.down.Clear();
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++)
				Frame();
		}

		/// <summary>The key is down for the next frame.</summary>
		public static void Press(KeyCode key)
		{
			Input.down.Add(key);
		}

		/// <summary>Physics is not rebuilt: the host says when the colliders of a and b start touching
		/// (OnTriggerEnter), keep touching (OnTriggerStay) or part (OnTriggerExit). As in Unity, both
		/// objects get the message, and none is sent while either collider is disabled.</summary>
		public static void Touch(string message, GameObject a, GameObject b)
		{
			Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
			if (!ca.enabled || !cb.enabled)
				return;
			a.SendMessage(message, cb);
			b.SendMessage(message, ca);
		}

		internal static void Call(object target, string method, params object[] args)
		{
			target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);
		}

		internal static void Later(float delay, GameObject owner, Action action)
		{
			pending.Add((time + delay, frame, owner, action));
		}

		/// <summary>Runs a coroutine up to its next yield: null waits a frame, WaitForSeconds its time.</summary>
		internal static void Step(GameObject owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				Later(routine.Current is WaitForSeconds wait ? wait.seconds : 0, owner, () => Step(owner, routine));
		}

		internal static void Remove(GameObject gameObject)
		{
			gameObject.destroyed = true;
			objects.Remove(gameObject);
		}

		/// <summary>A new scene: every object of the old one is destroyed with its pending calls.</summary>
		internal static void Unload()
		{
			foreach (var o in objects.ToList())
				Remove(o);
			pending.Clear();
		}
	}

	public class Object
	{
		public string name;

		public static void Destroy(Object obj, float t = 0)
		{
			var gameObject = (GameObject)obj;
			Engine.Later(t, gameObject, () => Engine.Remove(gameObject));
		}

		/// <summary>A copy of a blank placeholder (see Resources.Load): name, tag and placing.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		bool active = true;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>Calls the method of that name on every script of the object.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (var c in components.ToList())
				Engine.Call(c, methodName, value);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>()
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
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.Later(time, gameObject, () => Engine.Call(this, methodName));
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Step(gameObject, routine);
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>Positions are kept in world space; a parent does not carry its children.</summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		Transform mParent;
		readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return mParent; }
			set
			{
				mParent?.children.Remove(this);
				mParent = value;
				value?.children.Add(this);
			}
		}

		public void LookAt(Transform target)
		{
			rotation = Quaternion.LookRotation(target.position - position);
		}

		public Transform FindChild(string name)
		{
			return children.FirstOrDefault(c => c.gameObject.name == name);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	/// <summary>Moves by the whole motion: there is nothing to collide with.</summary>
	public class CharacterController : Collider
	{
		public void Move(Vector3 motion)
		{
			transform.position = transform.position + motion;
		}
	}

	public class Collision
	{
		public readonly Collider collider;

		public Collision(Collider collider)
		{
			this.collider = collider;
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	/// <summary>No animation is played: the parameters are set and nothing reads them.</summary>
	public class Animator : Behaviour
	{
		public void SetBool(string name, bool value)
		{
		}

		public void SetTrigger(string name)
		{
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

		float magnitude { get { return MathF.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { return magnitude > 1E-05f ? this * (1 / magnitude) : new Vector3(); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 way = target - current;
			return way.magnitude <= maxDistanceDelta ? target : current + way.normalized * maxDistanceDelta;
		}

		public override string ToString()
		{
			return string.Format("({0:0.0}, {1:0.0}, {2:0.0})", x, y, z);
		}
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

		/// <summary>Turns forward (+z) to face the direction, keeping up as near +y as it can.</summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			float yaw = MathF.Atan2(forward.x, forward.z) / 2, pitch = -MathF.Asin(forward.normalized.y) / 2;
			return new Quaternion(MathF.Cos(yaw) * MathF.Sin(pitch), MathF.Sin(yaw) * MathF.Cos(pitch), -MathF.Sin(yaw) * MathF.Sin(pitch), MathF.Cos(yaw) * MathF.Cos(pitch));
		}

		public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			float s = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -t : t, r = 1 - t;
			var q = new Quaternion(a.x * r + b.x * s, a.y * r + b.y * s, a.z * r + b.z * s, a.w * r + b.w * s);
			float n = MathF.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>32 frames a second, so whole seconds fall on frames.</summary>
		public static float deltaTime { get { return timeScale / 32; } }
	}

	/// <summary>The scenes in build order; an unlisted name loads nothing, as in Unity.</summary>
	public static class Application
	{
		static readonly string[] scenes = new[] { "ManuScene" }.Concat(Enumerable.Range(1, 10).Select(n => "Level" + n)).Concat(new[] { "CarSelection", "LevelSelection" }).ToArray();
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get { return scenes[loadedLevel]; } }
		public static string openedURL;

		public static void LoadLevel(string name)
		{
			int index = Array.IndexOf(scenes, name);
			if (index < 0)
			{
				Console.WriteLine("Scene '" + name + "' couldn't be loaded: it is not in the build settings");
				return;
			}
			Engine.Unload();
			loadedLevel = index;
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
			Console.WriteLine("opened " + url);
		}
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return ints.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public enum KeyCode
	{
		Escape = 27,
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	/// <summary>There is no art here: each path gives a blank placeholder object outside the scene.</summary>
	public static class Resources
	{
		public static Object Load(string path)
		{
			var placeholder = new GameObject(path);
			Engine.objects.Remove(placeholder);
			return placeholder;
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

	public class SerializeField : Attribute
	{
	}
}

namespace UnityEngine.UI
{
	public class Slider : MonoBehaviour
	{
		public float value;
	}

	public class Text : MonoBehaviour
	{
		public string text;
	}
}
