// Stand-in for the game engine (namespace UnityEngine): its objects, components and behaviours, and
// the frame loop that the player drives. Only what the scripts call and what a host needs to run
// frames; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool dead;

		public virtual string name { get; set; }

		/// <summary>Takes effect at the end of the frame; until then GetComponent still finds it.</summary>
		public static void Destroy(Object obj)
		{
			obj.dead = true;
			Engine.doomed.Add(obj);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		/// <summary>Makes the object in the loaded level, as a scene would hold it.</summary>
		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name);
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (!components.Exists(required.type.IsInstanceOfType))
					AddComponent(required.type);
			}
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>Calls the method of that name, private ones included, on every behaviour here.</summary>
		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(behaviour, methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	/// <summary>Position only moves with the parent's position; rotation is kept for its own sake.</summary>
	public class Transform : Component
	{
		Transform parentTransform;

		public Vector3 localPosition { get; set; }

		public Quaternion localRotation { get; set; }

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform = value;
				position = world;
			}
		}

		public void Rotate(Vector3 eulers)
		{
			Vector3 angles = localRotation.eulerAngles + eulers;
			localRotation = Quaternion.Euler(angles.x, angles.y, angles.z);
		}
	}

	public class Camera : Component
	{
		public static Camera main
		{
			get { return Engine.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		/// <summary>One screen unit is one world unit, with the screen's origin at the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return transform.position + position;
		}
	}

	public class BoxCollider : Component
	{
	}

	/// <summary>Stands in for the screen: playing or stopping prints a line.</summary>
	public class ParticleSystem : Component
	{
		public void Play() { Engine.Say(name + ": particles play"); }

		public void Stop() { Engine.Say(name + ": particles stop"); }
	}

	/// <summary>Stands in for the speakers: playing or stopping prints a line.</summary>
	public class AudioSource : Component
	{
		public void Play() { Engine.Say(name + ": sound plays"); }

		public void Stop() { Engine.Say(name + ": sound stops"); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type requiredComponent)
		{
			type = requiredComponent;
		}
	}

	/// <summary>
	/// The host's side of the engine: Build makes a level's objects, Load opens a level, Frame runs
	/// one frame with the mouse and keys that the host has set.
	/// </summary>
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static int level;
		internal static int? nextLevel;
		static GameObject pressed;

		public static Action<int> Build;
		public static Vector3 mouse;
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool quit;

		public static void Load(int n)
		{
			objects = new List<GameObject>();
			pressed = null;
			level = n;
			Say("level " + n + " loaded");
			Build(n);
		}

		/// <summary>
		/// Runs one frame: the Start of each behaviour not yet started, the mouse messages (press
		/// lands on the object given, release ends the press), every Update, the destroys, then a
		/// level swap. Mouse messages reach the pressed object only while it has a BoxCollider.
		/// </summary>
		public static void Frame(GameObject press = null, bool release = false)
		{
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started && !b.dead))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}

			if (press != null && press.GetComponent<BoxCollider>() != null)
			{
				pressed = press;
				pressed.SendMessage("OnMouseDown");
			}
			else if (pressed != null)
			{
				if (pressed.GetComponent<BoxCollider>() != null)
					pressed.SendMessage(release ? "OnMouseUp" : "OnMouseDrag");
				if (release)
					pressed = null;
			}

			foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.started && !b.dead))
				Call(behaviour, "Update");

			foreach (Component component in doomed.OfType<Component>())
				component.gameObject.components.Remove(component);
			doomed.Clear();

			if (nextLevel != null)
			{
				int n = nextLevel.Value;
				nextLevel = null;
				Load(n);
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		internal static void Call(MonoBehaviour behaviour, string methodName)
		{
			MethodInfo method = behaviour.GetType().GetMethod(methodName,
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null)
				method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		internal static void Say(string line)
		{
			Console.WriteLine(line);
		}
	}
}
