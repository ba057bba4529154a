// Stand-in for the Unity engine (UnityEngine), which can't be had here. It is not Unity: it holds
// only the members that the scripts in src/ call, doing just enough for them to run, with no
// rendering, physics or audio. Engine, at the end, is the host's part, this stand-in's own and
// not Unity's: it runs frames and hands on the pointer and the keys, as the Unity player would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine.UI { }

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy (Object obj)
		{
			if (!Dead (obj)) Engine.doomed.Add (obj);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject keep = target as GameObject ?? ((Component)target).gameObject;
			keep.kept = true;
		}

		static bool Dead (Object obj) { return ReferenceEquals (obj, null) || obj.destroyed; }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b) { return Dead (a) ? Dead (b) : ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object other) { return ReferenceEquals (this, other); }
		public override int GetHashCode () { return base.GetHashCode (); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.scene.Add (this);
		}

		/// <summary>An object of that name in the scene, or null.</summary>
		public static GameObject Find (string name)
		{
			return Engine.scene.FirstOrDefault (o => o.name == name);
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public T[] GetComponents<T> () { return components.OfType<T> ().ToArray (); }

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }

		Component AddComponent (Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (!components.Any (need.m_Type0.IsInstanceOfType)) AddComponent (need.m_Type0);
			Component component = (Component)Activator.CreateInstance (type, true);
			component.gameObject = this;
			components.Add (component);
			component.Call ("Awake");
			return component;
		}

		/// <summary>Calls the method of that name on every MonoBehaviour here; no receiver is no error.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			// Unity's default SendMessage logs an error when no component has the method, while
			// this stub then does nothing.
			foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour> ())
				if (!behaviour.destroyed) behaviour.Call (methodName, value);
		}
	}

	public class Component : Object
	{
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }

		internal void Call (string methodName, object value = null)
		{
			MethodInfo method;
			if (!methods.TryGetValue ((GetType (), methodName), out method)) {
				for (Type type = GetType (); method == null && type != typeof (Component); type = type.BaseType)
					method = type.GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance
						| BindingFlags.Static | BindingFlags.DeclaredOnly);
				methods[(GetType (), methodName)] = method;
			}
			if (method == null) return;
			try {
				method.Invoke (method.IsStatic ? null : this, method.GetParameters ().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain field in this stub, so changing it calls no OnEnable or OnDisable, which
		/// Unity calls when a behaviour is toggled.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal readonly List<Routine> routines = new List<Routine> ();

		/// <summary>Runs the coroutine up to its first yield at once; the frames resume it.</summary>
		public void StartCoroutine (IEnumerator routine)
		{
			// This stub returns nothing, whereas Unity's StartCoroutine returns a Coroutine
			// object.
			Routine running = new Routine { steps = routine };
			routines.Add (running);
			running.Advance ();
		}
	}

	internal class Routine
	{
		internal IEnumerator steps;
		internal bool done;
		int frame;
		float wakeAt;

		internal bool Ready { get { return !done && Engine.frame > frame && Time.time >= wakeAt; } }

		internal void Advance ()
		{
			done = !steps.MoveNext ();
			WaitForSeconds wait = done ? null : steps.Current as WaitForSeconds;
			wakeAt = Time.time + (wait == null ? 0 : wait.seconds);
			frame = Engine.frame;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent (Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	/// <summary>localPosition is to the parent's position; parent rotation and scale are left out.</summary>
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		/// <summary>Kept as set, so a turn of -1080 degrees reads back as -1080.</summary>
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Vector3 position {
			get { return ReferenceEquals (parentTransform, null) ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = ReferenceEquals (parentTransform, null) ? value : value - parentTransform.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (!ReferenceEquals (parentTransform, null)) parentTransform.children.Remove (this);
				parentTransform = value;
				if (!ReferenceEquals (value, null)) value.children.Add (this);
				position = world;
			}
		}

		public Quaternion rotation {
			get { return Quaternion.Euler (eulerAngles.x, eulerAngles.y, eulerAngles.z); }
			set { eulerAngles = value.eulerAngles; }
		}

		public Vector3 right { get { return rotation * Vector3.right; } }

		/// <summary>
		/// Adds the angles to the stored Euler angles one by one, while Unity composes the turn as
		/// a rotation about the object's own axes and reads it back between 0 and 360.
		/// </summary>
		public void Rotate (Vector3 eulers) { eulerAngles = eulerAngles + eulers; }

		public void Translate (Vector3 translation) { position = position + rotation * translation; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 left { get { return new Vector3 (-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public override string ToString () { return string.Format ("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			double half = angle * Math.PI / 360;
			Vector3 unit = axis * (float)(Math.Sin (half) / axis.magnitude);
			return new Quaternion (unit.x, unit.y, unit.z, (float)Math.Cos (half));
		}

		/// <summary>Turns about z, then x, then y, as Unity does.</summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			return AngleAxis (y, new Vector3 (0, 1, 0)) * AngleAxis (x, new Vector3 (1, 0, 0)) * AngleAxis (z, Vector3.forward);
		}

		public Vector3 eulerAngles {
			get {
				double ex = Math.Asin (Math.Max (-1, Math.Min (1, 2 * (w * x - y * z))));
				double ey = Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3 (Degrees (ex), Degrees (ey), Degrees (ez));
			}
		}

		static float Degrees (double radians) { return Mathf.Repeat ((float)(radians * Mathf.Rad2Deg), 360); }

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion turned = q * new Quaternion (v.x, v.y, v.z, 0) * new Quaternion (-q.x, -q.y, -q.z, q.w);
			return new Vector3 (turned.x, turned.y, turned.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Mathf
	{
		public const float Rad2Deg = (float)(180 / Math.PI);
		public static float Atan2 (float y, float x) { return (float)Math.Atan2 (y, x); }
		public static float Repeat (float t, float length) { return t - (float)Math.Floor (t / length) * length; }
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random ();
		/// <summary>
		/// Never returns max in this stub, while Unity's float Range can return either bound.
		/// </summary>
		public static float Range (float min, float max) { return min + (float)source.NextDouble () * (max - min); }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static KeyCode? keyUp;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKeyUp (KeyCode key) { return keyUp == key; }
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public enum ScreenOrientation { Landscape }

	public static class Screen
	{
		public static bool fullScreen = true;
		public static ScreenOrientation orientation;
		/// <summary>
		/// Fixed at 1280 by 720 in this stub, whereas Unity reports the size of the actual screen
		/// or window.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Every object not kept by DontDestroyOnLoad leaves the scene.</summary>
		public static void LoadLevel (int index)
		{
			// Only the number is set and the old objects are removed at once; no objects of the
			// new level are made, whereas Unity builds that scene's objects.
			loadedLevel = index;
			foreach (GameObject gone in Engine.scene.Where (o => !Engine.Kept (o)).ToList ()) Engine.Remove (gone);
		}

		/// <summary>
		/// Only raises a flag here, whereas Unity's Quit shuts the player down.
		/// </summary>
		public static void Quit () { Engine.quit = true; }
	}

	/// <summary>An orthographic camera that follows its transform.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main {
			// The first camera in the scene, whatever its tag; Unity's Camera.main is the first
			// enabled camera tagged MainCamera.
			get { return Engine.scene.Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => !ReferenceEquals (c, null)); }
		}

		float UnitsPerPixel { get { return 2 * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			Vector3 at = transform.position;
			return new Vector3 (at.x + (p.x - Screen.width / 2f) * UnitsPerPixel, at.y + (p.y - Screen.height / 2f) * UnitsPerPixel, at.z + p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 at = transform.position;
			return new Vector3 ((p.x - at.x) / UnitsPerPixel + Screen.width / 2f, (p.y - at.y) / UnitsPerPixel + Screen.height / 2f, p.z - at.z);
		}
	}

	/// <summary>Sound state only; nothing is heard.</summary>
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying then stays true until Pause or Stop, since nothing plays out; in Unity it
		/// turns false when the clip ends.
		/// </summary>
		public void Play () { isPlaying = true; }
		public void Pause () { isPlaying = false; }
		public void Stop () { isPlaying = false; }
	}

	/// <summary>Play state only; nothing is drawn.</summary>
	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Pause () { isPlaying = false; }
		public void Stop () { isPlaying = false; }
	}

	public class Material
	{
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class SpriteRenderer : Renderer { }

	public class MeshRenderer : Renderer { }

	public class Collider : Component { }

	public class BoxCollider : Collider { }

	public class Collider2D : Behaviour { }

	/// <summary>
	/// The host's part: runs frames of game time, puts the pointer somewhere, presses and releases
	/// it on an object and lets a key go, as the Unity player does.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal static readonly List<Object> doomed = new List<Object> ();
		internal static int frame;
		static GameObject pressed;
		/// <summary>Set by Application.Quit.</summary>
		public static bool quit;

		/// <summary>One frame: Start, the drag while pressed, Update, coroutines, then the destroys.</summary>
		public static void Step (float deltaTime)
		{
			frame++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			for (bool more = true; more;) {
				more = false;
				foreach (MonoBehaviour b in Behaviours ().Where (b => !b.started && b.enabled)) {
					more = b.started = true;
					b.Call ("Start");
				}
			}
			if (!ReferenceEquals (pressed, null)) pressed.SendMessage ("OnMouseDrag");
			foreach (MonoBehaviour b in Behaviours ())
				if (b.started && b.enabled && !b.destroyed) b.Call ("Update");
			foreach (MonoBehaviour b in Behaviours ())
				foreach (Routine routine in b.routines.ToList ())
					if (routine.Ready && !b.destroyed) routine.Advance ();
			Input.keyUp = null;
			foreach (Object gone in doomed.ToList ()) {
				if (gone is GameObject) Remove ((GameObject)gone);
				else if (!gone.destroyed) {
					gone.destroyed = true;
					((Component)gone).gameObject.components.Remove ((Component)gone);
				}
			}
			doomed.Clear ();
		}

		/// <summary>Frames of the given step until that much game time has passed.</summary>
		public static void Run (float seconds, float deltaTime = 1f / 60)
		{
			for (float end = Time.time + seconds - deltaTime / 2; Time.time < end;) Step (deltaTime);
		}

		public static void MoveMouse (Vector3 screenPoint) { Input.mousePosition = screenPoint; }

		/// <summary>The pointer goes down on this object: OnMouseDown, if it has a collider.</summary>
		public static void Press (GameObject target)
		{
			pressed = target.GetComponent<Collider> () == null ? null : target;
			if (!ReferenceEquals (pressed, null)) pressed.SendMessage ("OnMouseDown");
		}

		public static void Release ()
		{
			GameObject released = pressed;
			pressed = null;
			if (!ReferenceEquals (released, null)) released.SendMessage ("OnMouseUp");
		}

		/// <summary>The key is let go during the next frame.</summary>
		public static void KeyUp (KeyCode key) { Input.keyUp = key; }

		/// <summary>Empties the scene and sets the clock, the level and the pointer back.</summary>
		public static void Reset ()
		{
			foreach (GameObject o in scene.ToList ()) Remove (o);
			doomed.Clear ();
			pressed = null;
			quit = false;
			Time.time = 0;
			Application.loadedLevel = 0;
			Input.mousePosition = Vector3.zero;
			Input.keyUp = null;
		}

		internal static bool Kept (GameObject o)
		{
			for (Transform t = o.transform; !ReferenceEquals (t, null); t = t.parent)
				if (t.gameObject.kept) return true;
			return false;
		}

		internal static void Remove (GameObject gone)
		{
			foreach (Transform child in gone.transform.children.ToList ()) Remove (child.gameObject);
			if (!ReferenceEquals (gone.transform.parent, null)) gone.transform.parent.children.Remove (gone.transform);
			gone.destroyed = true;
			foreach (Component c in gone.components) c.destroyed = true;
			gone.components.Clear ();
			scene.Remove (gone);
		}

		static List<MonoBehaviour> Behaviours ()
		{
			return scene.ToList ().SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToList ();
		}
	}
}
