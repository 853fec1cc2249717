// A plain stand-in for the Unity engine: objects, components, messages, coroutines and the frame loop.
// It draws nothing and simulates no physics or sound; the host's part delivers touches, keys and contacts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = ((Component)original).gameObject;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			// Only the object's own components are copied, each by a shallow member copy, behind
			// the new object's fresh Transform; unlike Unity, child objects are not cloned.
			foreach (var c in source.components.Skip(1))
			{
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Note("created", copy.name);
			return copy.components[source.components.IndexOf((Component)original)];
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { Engine.destroys.Add((obj, Engine.frame + Engine.Frames(t))); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool destroyed;
		bool self = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool active
		{
			get { return self; }
			set { if (value != self) Engine.Note(value ? "shown" : "hidden", name); self = value; }
		}

		// Live: active, not destroyed, and so is every parent.
		public bool live { get { return self && !destroyed && (transform.parent == null || transform.parent.gameObject.live); } }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name) { return Engine.objects.LastOrDefault(o => o.name == name && o.live); }

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (var b in components.OfType<MonoBehaviour>().ToList())
				received |= b.Call(methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
	}

	public class Transform : Component
	{
		/// <summary>
		/// A world position kept per object: moving a parent does not move its children, unlike
		/// Unity.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;
		/// <summary>
		/// Setting forward takes the shortest turn from +z, which can roll the object, whereas
		/// Unity's setter uses LookRotation and keeps the object's up toward world up.
		/// </summary>
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.Facing(value); } }
		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int wake;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		// Calls the method of that name, whatever its access; one that returns IEnumerator runs as a coroutine.
		internal bool Call(string name, object value = null)
		{
			var key = (GetType(), name);
			if (!methods.TryGetValue(key, out var m))
				methods[key] = m = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
			if (m == null) return false;
			var result = m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null);
			if (result is IEnumerator routine) StartCoroutine(routine);
			return true;
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { owner = this, routine = routine };
			Engine.Step(c);
			return c;
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			StartCoroutine(Repeat(methodName, time, repeatRate));
		}

		IEnumerator Repeat(string methodName, float time, float repeatRate)
		{
			yield return new WaitForSeconds(time);
			while (true)
			{
				Call(methodName);
				yield return new WaitForSeconds(repeatRate);
			}
		}
	}

	// The host's side of the engine: the scene, the frame loop and what was seen since the host last looked.
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static List<(string what, string name)> log = new List<(string, string)>();
		public static bool quit;
		internal static int frame;
		internal static bool building;
		internal static List<Coroutine> running = new List<Coroutine>();
		internal static List<(Object obj, int due)> destroys = new List<(Object, int)>();

		internal static void Note(string what, string name) { if (!building) log.Add((what, name)); }

		public static int Frames(float seconds) { return Math.Max(0, (int)Math.Ceiling(seconds / (double)Time.deltaTime - 1e-3)); }

		internal static void Step(Coroutine c)
		{
			running.Remove(c);
			if (!c.routine.MoveNext()) return;
			c.wake = frame + (c.routine.Current is WaitForSeconds w ? Frames(w.seconds) : 1);
			running.Add(c);
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static void Send(string name, bool cameras = false)
		{
			foreach (var b in Behaviours())
				if (b.started && b.enabled && b.gameObject.live && (!cameras || b.camera != null)) b.Call(name);
		}

		public static void Frame()
		{
			frame++;
			foreach (var b in Behaviours())
				if (!b.started && b.enabled && b.gameObject.live)
				{
					b.started = true;
					// Awake, OnEnable and Start all run together, once, on the first frame the
					// behaviour is enabled and live; Unity calls Awake and OnEnable when the
					// object loads or activates, and OnEnable again on each re-enable.
					foreach (var name in new[] { "Awake", "Main", "OnEnable", "Start" }) b.Call(name);
				}
			Send("Update");
			foreach (var c in running.ToList())
				if (!c.owner.gameObject.live) running.Remove(c);
				else if (c.wake <= frame) Step(c);
			Send("LateUpdate");
			Send("OnPreCull", true);
			GUI.labels.Clear();
			Send("OnGUI");
			foreach (var d in destroys.Where(d => d.due <= frame).ToList())
			{
				destroys.Remove(d);
				if (d.obj is Component c) c.gameObject.components.Remove(c);
				else if (objects.Remove((GameObject)d.obj))
				{
					((GameObject)d.obj).destroyed = true;
					Note("destroyed", d.obj.name);
				}
			}
			if (Application.next != null) Load();
			Input.touches.Clear();
			Input.keys.Clear();
		}

		static void Clear()
		{
			foreach (var o in objects) o.destroyed = true;
			objects.Clear();
			running.Clear();
			destroys.Clear();
		}

		static void Load()
		{
			Clear();
			Application.loadedLevelName = Application.next;
			Application.next = null;
			Note("loaded", Application.loadedLevelName);
			building = true;
			Application.loader(Application.loadedLevelName);
			building = false;
		}

		// Empties the scene and the engine's state, as at the program's start.
		public static void Reset()
		{
			Clear();
			Application.next = null;
			frame = 0;
			quit = false;
			log.Clear();
			AudioSource.played.Clear();
			PlayerPrefs.DeleteAll();
		}
	}
}
