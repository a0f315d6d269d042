// Stand-in for the Unity engine, not Unity: the host's frame, which starts and updates scripts and sends contacts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal static List<MonoBehaviour> scripts = new List<MonoBehaviour>();

		static List<(Collider, Collider)> touching = new List<(Collider, Collider)>();

		/// <summary>
		/// Empties the scene and clears time, input, the loaded level and the quit.
		/// </summary>
		public static void Clear()
		{
			GameObject.all.Clear();
			scripts.Clear();
			touching.Clear();
			Input.held.Clear();
			Input.before.Clear();
			Time.frames = 0;
			Application.loadedLevelName = null;
			Application.quitAsked = false;
		}

		/// <summary>
		/// Runs one frame with these buttons and keys held.
		/// </summary>
		public static void Frame(params string[] held)
		{
			Input.before = Input.held;
			Input.held = new HashSet<string>(held);
			Run("Start");
			Contacts();
			Run("Update");
			Run("OnGUI");
			foreach (GameObject obj in GameObject.all.ToList())
			{
				foreach (Object part in obj.components.Prepend<Object>(obj))
				{
					part.ended |= part.endAt <= Time.now + 1e-6;
				}
			}
			GameObject.all.RemoveAll(obj => obj.ended);
			scripts.RemoveAll(script => !script.alive);
			Time.frames++;
		}

		static void Run(string method)
		{
			foreach (MonoBehaviour script in scripts.ToList())
			{
				// Start goes to the scripts not yet started, Update and OnGUI to those started.
				if (script.enabled && script.gameObject.active && script.alive && script.started == (method != "Start"))
				{
					script.started = true;
					Send(script, method, null);
				}
			}
		}

		static void Send(MonoBehaviour script, string method, object value)
		{
			try
			{
				script.Call(method, value);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
			}
		}

		static void Send(Collider to, string method, object value)
		{
			foreach (MonoBehaviour script in to.gameObject.components.OfType<MonoBehaviour>().ToList())
			{
				Send(script, method, value);
			}
		}

		/// <summary>
		/// A pair that ends because a collider is disabled, inactive or ended sends nothing.
		/// </summary>
		static void Contacts()
		{
			List<Collider> colliders = Physics.colliders;
			List<(Collider, Collider)> now = new List<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					if (colliders[i].gameObject != colliders[j].gameObject && Physics.Overlap(colliders[i], colliders[j]))
					{
						now.Add((colliders[i], colliders[j]));
					}
				}
			}
			foreach ((Collider a, Collider b) in now.Except(touching).ToList())
			{
				if (a.isTrigger || b.isTrigger)
				{
					Send(a, "OnTriggerEnter", b);
					Send(b, "OnTriggerEnter", a);
				}
				else
				{
					Send(a, "OnCollisionEnter", new Collision { transform = b.transform });
					Send(b, "OnCollisionEnter", new Collision { transform = a.transform });
				}
			}
			foreach ((Collider a, Collider b) in touching.Except(now).ToList())
			{
				if ((a.isTrigger || b.isTrigger) && colliders.Contains(a) && colliders.Contains(b))
				{
					Send(a, "OnTriggerExit", b);
					Send(b, "OnTriggerExit", a);
				}
			}
			touching = now;
		}
	}
}
