// Stand-in for the Unity engine: only the members the game's scripts call, and
// a small frame step in place of the engine's player loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Random
	{
		private static readonly System.Random random = new();

		/// <summary>
		/// The result never reaches max here, unlike Unity's float Range, which includes max.
		/// </summary>
		public static float Range(float min, float max) => min + (float)Random.random.NextDouble() * (max - min);
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for this run, whereas Unity saves PlayerPrefs between
		/// sessions.
		/// </summary>
		private static readonly Dictionary<string, int> ints = new();

		public static int GetInt(string key) => PlayerPrefs.ints.GetValueOrDefault(key);

		public static void SetInt(string key, int value) => PlayerPrefs.ints[key] = value;
	}

	public class Object
	{
		/// <summary>
		/// Removes the object from live at once, whereas Unity destroys it only after the current
		/// frame's Update loop.
		/// </summary>
		public static void Destroy(GameObject obj) => GameObject.live.Remove(obj);

		/// <summary>
		/// Does nothing here, whereas Unity keeps the object alive through scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(GameObject target)
		{
		}

		public static GameObject Instantiate(GameObject original)
		{
			GameObject copy = new GameObject(original.name) { tag = original.tag };
			copy.transform.position = original.transform.position;
			foreach (Component component in original.components)
			{
				Component clone = (Component)((Object)component).MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.components.ForEach(c => c.Call("Awake"));
			return copy;
		}
	}

	public class GameObject : Object
	{
		public static readonly List<GameObject> live = new();

		public string name;

		public string tag;

		public readonly Transform transform = new Transform();

		internal readonly List<Component> components = new();

		public bool activeSelf { get; private set; } = true;

		public GameObject(string name = null)
		{
			this.name = name;
			GameObject.live.Add(this);
		}

		public T GetComponent<T>() => this.components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			this.components.Add(component);
			component.Call("Awake");
			return component;
		}

		public void SetActive(bool value) => this.activeSelf = value;
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => this.gameObject.transform;

		public T GetComponent<T>() => this.gameObject.GetComponent<T>();

		public void SendMessage(string methodName, object value) => this.gameObject.components.ToList().ForEach(c => c.Call(methodName, value));

		internal void Call(string methodName, params object[] args) => this.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
	}

	public class Transform
	{
		public Vector3 position;

		public Vector3 eulerAngles;

		// Along the object's own axes, turned as Unity turns them: z, x, then y.
		public void Translate(Vector3 translation)
		{
			float r = MathF.PI / 180f;
			System.Numerics.Vector3 move = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(translation.x, translation.y, translation.z), System.Numerics.Quaternion.CreateFromYawPitchRoll(this.eulerAngles.y * r, this.eulerAngles.x * r, this.eulerAngles.z * r));
			this.position = new Vector3(this.position.x + move.X, this.position.y + move.Y, this.position.z + move.Z);
		}
	}

	public class MonoBehaviour : Component
	{
		private static readonly List<(MonoBehaviour script, string name, float time)> invokes = new();

		private static readonly HashSet<MonoBehaviour> started = new();

		private static float clock;

		public void Invoke(string methodName, float time) => MonoBehaviour.invokes.Add((this, methodName, MonoBehaviour.clock + time));

		// The engine's frame: Start once, then Update, on the scripts of live, active objects; then
		// the Invoke calls that are due, unless their object was destroyed.
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			MonoBehaviour.clock += deltaTime;
			foreach (MonoBehaviour script in GameObject.live.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
			{
				if (MonoBehaviour.started.Add(script))
				{
					script.Call("Start");
				}
				script.Call("Update");
			}
			foreach (var invoke in MonoBehaviour.invokes.Where(i => i.time <= MonoBehaviour.clock).ToList())
			{
				MonoBehaviour.invokes.Remove(invoke);
				if (GameObject.live.Contains(invoke.script.gameObject))
				{
					invoke.script.Call(invoke.name);
				}
			}
		}
	}

	public class Collider2D : Component
	{
	}

	public class AudioSource : Component
	{
		public float volume = 1f;
	}

	public class TextAsset : Object
	{
		public string text;

		public override string ToString() => this.text;
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists(file) ? new TextAsset { text = File.ReadAllText(file) } : null;
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public float fillAmount { get; set => field = Math.Clamp(value, 0f, 1f); }
	}
}
