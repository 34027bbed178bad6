// Stand-in for the Unity engine and its UI and SceneManagement: only what the game and the host call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public class Object
	{
		public string name;

		/// <summary>
		/// Unlike Unity's Instantiate, this returns nothing and takes the rotation as angles
		/// instead of a Quaternion.
		/// </summary>
		public static void Instantiate(GameObject original, Vector3 position, Vector3 rotation)
		{
			var g = new GameObject(original.name);
			g.tag = original.tag;
			foreach (var c in original.parts)
				if (!(c is Transform)) {
					var copy = (Component)c.MemberwiseClone();
					copy.gameObject = g;
					g.parts.Add(copy);
				}
			g.transform.position = position;
			g.transform.rotation = rotation;
		}
	}

	public class GameObject : Object
	{
		public string tag;
		public bool activeSelf = true;
		public List<Component> parts = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			c.gameObject = this;
			parts.Add(c);
			return c;
		}

		public T GetComponent<T>() => (T)(object)parts.Find(c => c is T);

		public void SetActive(bool value) { activeSelf = value; }
		public bool CompareTag(string t) => tag == t;
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		string state = " shown";
		public bool enabled { get => state == " shown"; set => Say(ref state, value ? " shown" : " hidden"); }

		protected void Say(ref string last, string line)
		{
			if (last != line)
				Console.WriteLine(gameObject.name + line);
			last = line;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Console.WriteLine(message);
	}

	public class Transform : Component
	{
		public Vector3 position, rotation;
		public Vector3 up => new Vector3(0, 1, 0);
		/// <summary>
		/// Only the y angle counts here, unlike Unity, where forward follows the full rotation.
		/// </summary>
		public Vector3 forward => new Vector3(MathF.Sin(rotation.y * MathF.PI / 180), 0, MathF.Cos(rotation.y * MathF.PI / 180));
		public void Rotate(float x, float y, float z) { rotation = rotation + new Vector3(x, y, z); }
		public void Rotate(Vector3 angles) { rotation = rotation + angles; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Canvas : Behaviour { }

	public class AudioSource : Behaviour
	{
		public void Play() => Console.WriteLine("sound: " + gameObject.name);
	}

	public class Animation : Behaviour
	{
		string clip;
		public void Play(string animation) => Say(ref clip, " animation: " + animation);
		public bool IsPlaying(string animation) => clip == " animation: " + animation;
	}

	public class Animator : Behaviour
	{
		string trigger;
		public void SetTrigger(string name) => Say(ref trigger, " animator: " + name);
	}

	public struct RaycastHit
	{
		public float distance;
	}

	public static class Physics
	{
		/// <summary>
		/// This ignores colliders and reports the plane y 0 as hit whenever the ray points down,
		/// unlike Unity, which tests the scene's colliders.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
		{
			hit = new RaycastHit { distance = origin.y / -direction.y };
			return direction.y < 0;
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory and are lost when the process ends, unlike Unity, which keeps
		/// them between runs.
		/// </summary>
		static Dictionary<string, float> prefs = new Dictionary<string, float>();
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static int GetInt(string key) => prefs.TryGetValue(key, out var v) ? (int)v : 0;
	}

	public static class Time
	{
		public static float deltaTime, timeScale = 1;
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
		public static int Max(int a, int b) => Math.Max(a, b);
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Application
	{
		public static int loadedLevel;
		public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);

		public static void Quit()
		{
			Console.WriteLine("quit");
			Environment.Exit(0);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(int index) { Engine.next = index; }
	}
}

namespace UnityEngine.UI
{
	public class Button : Behaviour { }
	public class Image : Behaviour { }

	public class Text : Behaviour
	{
		string shown = ": ";
		public string text { set => Say(ref shown, ": " + value); }
	}
}
