// The stand-in's own frame loop and physics step, not Unity API.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> scene = new List<GameObject>();
		public static int next = -1;
		public static Action<int> layout;
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static void Frame(float seconds)
		{
			if (next >= 0) {
				Console.WriteLine("scene " + next);
				scene.Clear();
				started.Clear();
				touching.Clear();
				Application.loadedLevel = next;
				next = -1;
				layout(Application.loadedLevel);
			}
			var fresh = Behaviours().FindAll(started.Add);
			fresh.ForEach(b => Send(b, "Awake"));
			fresh.ForEach(b => Send(b, "Start"));
			Time.deltaTime = seconds * Time.timeScale;
			if (Time.timeScale > 0) {
				// FixedUpdate runs once per frame with that frame's scaled delta, unlike Unity,
				// which runs it on a fixed timestep, zero or more times per frame.
				Behaviours().FindAll(started.Contains).ForEach(b => Send(b, "FixedUpdate"));
				Step();
			}
			Behaviours().FindAll(started.Contains).ForEach(b => Send(b, "Update"));
		}

		static List<MonoBehaviour> Behaviours(params GameObject[] objects)
		{
			var found = new List<MonoBehaviour>();
			foreach (var g in objects.Length > 0 ? objects : scene.ToArray())
				foreach (var c in g.parts)
					if (c is MonoBehaviour b)
						found.Add(b);
			return found;
		}

		static void Send(MonoBehaviour b, string message, params object[] args)
		{
			if (b.gameObject.activeSelf)
				b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, args);
		}

		static void Step()
		{
			var boxes = new List<Collider>();
			foreach (var g in scene) {
				var c = g.GetComponent<Collider>();
				var r = g.GetComponent<Rigidbody>();
				if (!g.activeSelf || c == null)
					continue;
				boxes.Add(c);
				if (r == null)
					continue;
				r.velocity.y -= 9.81f * Time.deltaTime;
				var p = g.transform.position + r.velocity * Time.deltaTime;
				if (p.y < c.size.y / 2) {
					p.y = c.size.y / 2;
					r.velocity.y = 0;
				}
				g.transform.position = p;
			}
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++) {
					Collider a = boxes[i], b = boxes[j];
					if (a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null)
						continue;
					if (!Touch(a, b))
						touching.Remove((a, b));
					else if (touching.Add((a, b))) {
						// Any new overlap sends OnTriggerEnter, unlike Unity, which sends it only
						// when one of the colliders is a trigger.
						Behaviours(a.gameObject).ForEach(m => Send(m, "OnTriggerEnter", b));
						Behaviours(b.gameObject).ForEach(m => Send(m, "OnTriggerEnter", a));
					}
				}
		}

		static bool Touch(Collider a, Collider b)
		{
			Vector3 p = a.transform.position, q = b.transform.position;
			return Math.Abs(p.x - q.x) <= (a.size.x + b.size.x) / 2 && Math.Abs(p.y - q.y) <= (a.size.y + b.size.y) / 2 && Math.Abs(p.z - q.z) <= (a.size.z + b.size.z) / 2;
		}
	}
}
