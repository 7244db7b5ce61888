// Stand-in for Unity's engine, not Unity itself: input, time, camera, raycasts, level loading and
// one frame of the player loop, as far as the scripts in src/ need them to run. Whoever plays (the
// host in example/, or a test) sets the frame's input and calls PlayerLoop.Frame().
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { A, D }

	public static class Time
	{
		public static float deltaTime { get { return 1f / 60; } }
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Input
	{
		// Set by whoever plays: the buttons held this frame (0 left, 1 right, 2 middle), the key that
		// goes down, the scroll wheel and the pointer.
		public static readonly bool[] held = new bool[3];
		public static KeyCode? keyDown;
		public static float scrollWheel;
		public static Vector3 mousePosition;
		static readonly bool[] heldBefore = new bool[3];

		public static bool GetMouseButton(int button) { return held[button]; }
		public static bool GetMouseButtonDown(int button) { return held[button] && !heldBefore[button]; }
		public static bool GetMouseButtonUp(int button) { return !held[button] && heldBefore[button]; }
		public static bool GetKeyDown(KeyCode key) { return keyDown == key; }
		public static float GetAxis(string axisName) { return axisName == "Mouse ScrollWheel" ? scrollWheel : 0; }

		internal static void EndFrame()
		{
			Array.Copy(held, heldBefore, 3);
			keyDown = null;
			scrollWheel = 0;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	// One pinhole camera over a fixed screen; a screen point's z is its depth in front of the camera.
	public class Camera : Behaviour
	{
		public const float width = 800, height = 600;
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				GameObject tagged = PlayerLoop.objects.Find(o => o.tag == "MainCamera");
				return tagged == null ? null : tagged.GetComponent<Camera>();
			}
		}

		float focal { get { return (float)(height / 2 / Math.Tan(fieldOfView * Math.PI / 360)); } }

		public Ray ScreenPointToRay(Vector3 p)
		{
			return new Ray(transform.position, transform.rotation * new Vector3((p.x - width / 2) / focal, (p.y - height / 2) / focal, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 local = transform.rotation.inverse * (p - transform.position);
			return new Vector3(width / 2 + local.x * focal / local.z, height / 2 + local.y * focal / local.z, local.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			return transform.position + transform.rotation * new Vector3((p.x - width / 2) * p.z / focal, (p.y - height / 2) * p.z / focal, p.z);
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray.origin, ray.direction, out hit); }

		// The nearest box collider of an active object that the ray meets.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject o in PlayerLoop.objects)
			{
				BoxCollider box = o.GetComponent<BoxCollider>();
				if (box == null || !o.activeSelf) continue;
				float enter = 0, exit = float.MaxValue;
				for (int i = 0; i < 3; i++)
				{
					float low = o.transform.position[i] - box.size[i] / 2, high = low + box.size[i];
					if (direction[i] == 0)
					{
						if (origin[i] < low || origin[i] > high) exit = -1;
						continue;
					}
					float t1 = (low - origin[i]) / direction[i], t2 = (high - origin[i]) / direction[i];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter <= exit && enter < nearest)
				{
					nearest = enter;
					hit.collider = box;
				}
			}
			return hit.collider != null;
		}
	}

	public static class Application
	{
		// The level loads at the end of the frame.
		public static void LoadLevel(string name) { PlayerLoop.pendingLevel = name; }
	}

	public static class PlayerLoop
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		// Builders of the levels by name, registered by the host.
		public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static string level;
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static string pendingLevel;
		static GameObject mouseTarget;

		// Destroys the level's objects and builds the named one.
		public static void Load(string name)
		{
			foreach (GameObject o in objects) o.destroyed = true;
			objects.Clear();
			destroyQueue.Clear();
			mouseTarget = null;
			level = name;
			levels[name]();
		}

		public static void Frame()
		{
			foreach (MonoBehaviour b in Live().Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Start");
			}
			if (Input.GetMouseButtonDown(0))
			{
				RaycastHit hit;
				mouseTarget = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit) ? hit.collider.gameObject : null;
				Send(mouseTarget, "OnMouseDown");
			}
			else if (Input.GetMouseButton(0)) Send(mouseTarget, "OnMouseDrag");
			else if (Input.GetMouseButtonUp(0)) Send(mouseTarget, "OnMouseUp");
			foreach (MonoBehaviour b in Live().Where(b => b.started)) Call(b, "Update");

			foreach (Object o in destroyQueue.ToList()) Remove(o);
			destroyQueue.Clear();
			Input.EndFrame();
			if (pendingLevel != null)
			{
				string name = pendingLevel;
				pendingLevel = null;
				Load(name);
			}
		}

		// The enabled behaviours of active objects, in the order their objects were made.
		static List<MonoBehaviour> Live()
		{
			return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
		}

		static void Send(GameObject target, string message)
		{
			if (target == null) return;
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList()) Call(b, message);
		}

		static void Call(MonoBehaviour b, string method)
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (m != null) m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		static void Remove(Object o)
		{
			o.destroyed = true;
			GameObject g = o as GameObject;
			if (g == null) return;
			objects.Remove(g);
			foreach (Transform child in g.transform.children.ToList()) Remove(child.gameObject);
			g.transform.SetParent(null, false);
		}
	}
}
