// A plain stand-in for the Unity engine: time, input, levels, saves, GUI, sound, lights, cameras and bodies.
// Sounds and labels are only kept for the host to read; nothing is played or drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get { return 0.02f; } }
		public static float time { get { return Engine.frame * deltaTime; } }
	}

	public enum TouchPhase { Began, Moved }
	public enum KeyCode { Escape }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	// The host puts touches and keys here for the next frame.
	public static class Input
	{
		public static List<Touch> touches = new List<Touch>();
		public static List<KeyCode> keys = new List<KeyCode>();
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
	}

	public static class Application
	{
		// The build settings' level names, and the host's part that builds a level by name.
		public static string[] levels = new string[0];
		public static Action<string> loader;
		internal static string next;
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get { return Array.IndexOf(levels, loadedLevelName); } }
		public static void LoadLevel(string name) { next = name; }
		public static void LoadLevel(int index) { next = levels[index]; }
		public static void Quit() { Engine.quit = true; }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key) { return values.TryGetValue(key, out var v) ? v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public class GUIStyle { }

	public static class GUI
	{
		// The labels drawn this frame.
		public static List<string> labels = new List<string>();
		public static void Label(Rect position, string text, GUIStyle style) { labels.Add(text); }
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public bool HitTest(Vector3 screenPosition)
		{
			var r = pixelInset;
			return screenPosition.x >= r.x && screenPosition.x < r.x + r.width && screenPosition.y >= r.y && screenPosition.y < r.y + r.height;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		// The clips played, for the host to read.
		public static List<AudioClip> played = new List<AudioClip>();
		public void PlayOneShot(AudioClip clip) { if (clip != null) played.Add(clip); }
	}

	public class Light : Behaviour
	{
		public Color color;
	}

	public class Camera : Behaviour
	{
		Matrix4x4 projection = Matrix4x4.Perspective(60, 16f / 9, 0.3f, 1000);
		public Matrix4x4 projectionMatrix { get { return projection.Copy(); } set { projection = value.Copy(); } }

		// World to camera space, with z flipped: the camera looks down its negative z.
		public Matrix4x4 worldToCameraMatrix
		{
			get
			{
				var t = transform;
				Vector3 r = t.rotation * Vector3.right, u = t.rotation * Vector3.up, f = -t.forward, p = t.position;
				return Matrix4x4.Rows(r.x, r.y, r.z, -Vector3.Dot(r, p), u.x, u.y, u.z, -Vector3.Dot(u, p), f.x, f.y, f.z, -Vector3.Dot(f, p), 0, 0, 0, 1);
			}
		}
	}

	public enum ForceMode { Acceleration }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public void AddForce(Vector3 force, ForceMode mode) { velocity = velocity + force * Time.deltaTime; }
		public void AddTorque(Vector3 torque, ForceMode mode) { angularVelocity = angularVelocity + torque * Time.deltaTime; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class CharacterController : Collider { }

	public class Collision
	{
		public GameObject gameObject;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) { }
	}
}
