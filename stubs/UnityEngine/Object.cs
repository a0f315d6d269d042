// Stand-in for the Unity engine, not Unity: objects, components and the scene, written from what src/ calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		internal double endAt = double.PositiveInfinity;

		internal bool ended;

		public virtual string name { get; set; }

		internal virtual bool alive => !ended;

		public static implicit operator bool(Object obj)
		{
			return obj != null && obj.alive;
		}

		/// <summary>
		/// The clone gets the components but not the tag or the active field, so it starts active
		/// and Untagged. In Unity a clone keeps the original's tag and active state.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.components.Clear();
			foreach (Component component in source.components)
			{
				copy.Add(component.Copy());
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		/// <summary>
		/// The object ends at the end of the first frame at which t seconds have passed; the earliest call stands.
		/// </summary>
		public static void Destroy(Object obj, float t)
		{
			obj.endAt = Math.Min(obj.endAt, Time.now + t);
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();

		internal List<Component> components = new List<Component>();

		public bool active = true;

		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
			AddComponent<Transform>();
		}

		public Transform transform { get; private set; }

		public GameObject gameObject => this;

		public void SetActive(bool value)
		{
			active = value;
		}

		/// <summary>
		/// Public array and string fields start empty, not null, as a scene gives them.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (field.GetValue(component) == null && field.FieldType == typeof(string))
				{
					field.SetValue(component, string.Empty);
				}
				if (field.GetValue(component) == null && field.FieldType.IsArray)
				{
					field.SetValue(component, Array.CreateInstance(field.FieldType.GetElementType(), 0));
				}
			}
			Add(component);
			return component;
		}

		internal void Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (component is Transform own)
			{
				transform = own;
			}
			if (component is MonoBehaviour script)
			{
				script.started = false;
				PlayerLoop.scripts.Add(script);
			}
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name)
		{
			return all.FirstOrDefault(candidate => candidate.name == name && candidate.active && candidate.alive);
		}

		/// <summary>
		/// A message that no script on the object answers is dropped without a word here. Unity's
		/// SendMessage logs an error by default when there is no receiver.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
			{
				script.Call(methodName, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		internal override bool alive => !ended && gameObject.alive;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal Component Copy()
		{
			Component component = (Component)MemberwiseClone();
			component.endAt = double.PositiveInfinity;
			return component;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Calls the script's method of that name, public or not, with value when it takes one parameter.
		/// </summary>
		internal void Call(string method, object value)
		{
			MethodInfo info = GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (info == null)
			{
				return;
			}
			Type parameter = info.GetParameters().FirstOrDefault()?.ParameterType;
			try
			{
				info.Invoke(this, parameter == null ? null : new[] { parameter.IsInstanceOfType(value) ? value : Convert.ChangeType(value, parameter) });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation = Quaternion.identity;

		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Vector3 forward => rotation * new Vector3(0f, 0f, 1f);

		public void Translate(float x, float y, float z)
		{
			position = position + rotation * new Vector3(x, y, z);
		}

		public void Rotate(float x, float y, float z)
		{
			rotation = rotation * Quaternion.Euler(x, y, z);
		}
	}
}
