// Stand-in for Unity's engine (UnityEngine), not the real thing: the scene, the frame and the contacts,
// driven by the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// The frame step in seconds, before Time.timeScale.
		public const float step = 0.02F;

		public static string scene;

		public static readonly List<GameObject> objects = new List<GameObject>();

		// The host's builder: makes the objects of the scene with the given name.
		public static Action<string> builder;

		public static bool quit;

		internal static int frame;

		internal static string level;

		static readonly HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		public static void Load(string name)
		{
			objects.Clear();
			touching.Clear();
			scene = name;
			builder(name);
		}

		// Start for behaviours not yet started, Update for each, contacts, OnGUI for each, then destroys,
		// then a level load.
		public static void Frame()
		{
			List<GameObject> live = objects.ToList();
			foreach (MonoBehaviour behaviour in Behaviours(live))
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours(live))
			{
				Send(behaviour, "Update");
			}
			Contacts();
			GUI.drawn.Clear();
			foreach (MonoBehaviour behaviour in Behaviours(live))
			{
				Send(behaviour, "OnGUI");
			}
			objects.RemoveAll(o => o.destroyed);
			touching.RemoveWhere(pair => pair.Item1.destroyed || pair.Item2.destroyed);
			Input.last = new HashSet<string>(Input.keys);
			frame++;
			if (level != null)
			{
				string name = level;
				level = null;
				Load(name);
			}
		}

		// A pair already touching when one of them is made does not count as a contact.
		internal static void Made(GameObject made)
		{
			foreach (GameObject other in objects)
			{
				if (other != made && Overlap(other, made))
				{
					touching.Add((other, made));
				}
			}
		}

		static IEnumerable<MonoBehaviour> Behaviours(List<GameObject> live)
		{
			return live.Where(o => !o.destroyed).SelectMany(o => o.components.OfType<MonoBehaviour>());
		}

		// When a pair begins to touch, each side's OnCollisionEnter gets a Collision naming the other.
		static void Contacts()
		{
			List<GameObject> live = objects.ToList();
			bool[] listens = live.Select(Listens).ToArray();
			for (int i = 0; i < live.Count; i++)
			{
				for (int j = i + 1; j < live.Count; j++)
				{
					GameObject a = live[i];
					GameObject b = live[j];
					if (a.destroyed || b.destroyed || !(listens[i] || listens[j]))
					{
						continue;
					}
					if (!Overlap(a, b))
					{
						touching.Remove((a, b));
					}
					else if (touching.Add((a, b)))
					{
						Send(a, b);
						Send(b, a);
					}
				}
			}
		}

		// Boxes of 1 unit times localScale, centred on position.
		static bool Overlap(GameObject a, GameObject b)
		{
			Transform s = a.transform;
			Transform t = b.transform;
			return Math.Abs(s.position.x - t.position.x) * 2 < Math.Abs(s.localScale.x) + Math.Abs(t.localScale.x)
				&& Math.Abs(s.position.y - t.position.y) * 2 < Math.Abs(s.localScale.y) + Math.Abs(t.localScale.y)
				&& Math.Abs(s.position.z - t.position.z) * 2 < Math.Abs(s.localScale.z) + Math.Abs(t.localScale.z);
		}

		static bool Listens(GameObject o)
		{
			return o.components.OfType<MonoBehaviour>().Any(b => Message(b, "OnCollisionEnter") != null);
		}

		static void Send(GameObject to, GameObject other)
		{
			foreach (MonoBehaviour behaviour in to.components.OfType<MonoBehaviour>().ToList())
			{
				Send(behaviour, "OnCollisionEnter", new Collision { gameObject = other });
			}
		}

		// Messages are found by name.
		static void Send(MonoBehaviour behaviour, string name, params object[] args)
		{
			Message(behaviour, name)?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		static MethodInfo Message(MonoBehaviour behaviour, string name)
		{
			(Type, string) key = (behaviour.GetType(), name);
			if (!messages.TryGetValue(key, out MethodInfo method))
			{
				method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				messages[key] = method;
			}
			return method;
		}
	}
}
