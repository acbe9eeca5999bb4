// Stand-in for the Unity engine (UnityEngine), which can't be had outside Unity: only the members that
// the game's scripts call, doing their real work, and Engine, the player loop that the console player
// drives (frames, Start/Update, Invoke, deferred Destroy, pointer messages, triggers, level loads).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Only components are destroyed, at the end of the frame; a GameObject passed here is left
		/// as it is, whereas Unity destroys it with its children.
		/// </summary>
		public static void Destroy (Object obj)
		{
			if (obj is Component component)
				Engine.doomed.Add (component);
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent (Type type)
		{
			this.type = type;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max) => random.Next (min, max);
	}

	public static class Debug
	{
		/// <summary>
		/// A null message throws here, whereas Unity logs "Null".
		/// </summary>
		public static void Log (object message) => Engine.Print (message.ToString ());
	}

	public enum ScreenOrientation { Landscape, LandscapeLeft }

	public static class Screen
	{
		public static ScreenOrientation orientation;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	public class Camera
	{
		public static readonly Camera main = new Camera ();

		// The pointer is given in world units.
		public Vector3 ScreenToWorldPoint (Vector3 position) => position;
	}

	public static class Application
	{
		public static void LoadLevel (string name) => Engine.levelToLoad = name;
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool destroyed;

		public Transform transform => gameObject.transform;
		public string name => gameObject.name;
		public string tag => gameObject.tag;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke (string methodName, float time) => Engine.invokes.Add ((Engine.time + time, this, methodName));
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public float angle;	// rotation about z, in degrees

		public Transform parent {
			get => parentTransform;
			set {
				Vector3 world = position;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
				position = world;
			}
		}

		public Vector3 position {
			// The world position here ignores the parent's rotation and scale, which Unity
			// applies.
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		public int childCount => children.Count;

		public Transform GetChild (int index) => children [index];

		/// <summary>
		/// Only the z angle turns here; Unity also rotates about x and y.
		/// </summary>
		public void Rotate (Vector3 eulers) => angle += eulers.z;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Rigidbody : Component
	{
		/// <summary>
		/// Gravity starts off here, whereas Unity's Rigidbody has useGravity on by default.
		/// </summary>
		public bool useGravity;
		internal float fall;
	}

	public class AudioSource : Component
	{
		public bool isPlaying;

		public void Play ()
		{
			// isPlaying stays true until Stop, whereas in Unity it clears when the clip ends.
			isPlaying = true;
			Engine.Print ("♪ " + name);
		}

		public void Stop () => isPlaying = false;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;

		public void Play () => isPlaying = true;

		public void Stop () => isPlaying = false;
	}

	// Plays its clip while enabled, once or in a loop; the clip's event, if any, is sent to its own
	// object at the clip's end.
	public class Animator : Behaviour
	{
		public float length = 1;
		public bool loop;
		public string clipEvent;
		internal float clipTime;

		public bool isPlaying => enabled && (loop || clipTime < length);
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public GameObject gameObject => this;

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public IEnumerable<Component> Components => components;

		/// <summary>
		/// No OnEnable or OnDisable is sent here, unlike Unity.
		/// </summary>
		public void SetActive (bool value) => active = value;

		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component => (T)AddComponent (typeof (T));

		Component AddComponent (Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (!components.Any (required.type.IsInstanceOfType))
					AddComponent (required.type);
			var component = (Component)Activator.CreateInstance (type, true);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public static GameObject Find (string name) => Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);

		/// <summary>
		/// A message that no script takes is silently dropped here, whereas Unity by default logs
		/// an error.
		/// </summary>
		public void SendMessage (string methodName) => Engine.Send (this, methodName);

		public void SendMessage (string methodName, object value) => Engine.Send (this, methodName, value);
	}

	// The player loop: the console player builds a scene's objects, then drives it through these members.
	public static class Engine
	{
		public const float frame = 0.02f;
		public static TextWriter output = Console.Out;
		public static double time;
		public static string levelToLoad;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<(double at, MonoBehaviour script, string method)> invokes = new List<(double, MonoBehaviour, string)> ();
		internal static readonly List<Component> doomed = new List<Component> ();
		static GameObject pressed;
		static bool dragged;
		static HashSet<(Collider, Collider)> contacts;

		public static void Print (string line) => output.WriteLine (line);

		public static void Clear ()
		{
			objects.Clear ();
			invokes.Clear ();
			doomed.Clear ();
			pressed = null;
			dragged = false;
			levelToLoad = null;
		}

		public static void Frame ()
		{
			time += frame;
			foreach (var body in Live<Rigidbody> ().Where (b => b.useGravity)) {
				body.fall += 9.81f * frame;
				body.transform.position -= new Vector3 (0, body.fall * frame, 0);
			}
			if (dragged) {
				var now = Overlaps (pressed);
				// OnTriggerEnter fires only while the pointer drags, between colliders within one
				// unit in x and y; Unity needs a Rigidbody and the colliders' real bounds.
				foreach (var (mine, other) in now.Except (contacts).ToList ()) {
					Send (mine.gameObject, "OnTriggerEnter", other);
					Send (other.gameObject, "OnTriggerEnter", mine);
				}
				contacts = now;
			}
			foreach (var script in Live<MonoBehaviour> ().Where (s => s.enabled && !s.started)) {
				script.started = true;
				Call (script, "Start");
			}
			foreach (var call in invokes.Where (i => i.at <= time + 1e-6).ToList ()) {
				invokes.Remove (call);
				if (!call.script.destroyed)
					Call (call.script, call.method);
			}
			foreach (var script in Live<MonoBehaviour> ().Where (s => s.enabled && s.started))
				Call (script, "Update");
			foreach (var animator in Live<Animator> ().Where (a => a.isPlaying)) {
				animator.clipTime += frame;
				if (animator.clipEvent != null && !animator.isPlaying)
					Send (animator.gameObject, animator.clipEvent);
			}
			foreach (var component in doomed) {
				component.destroyed = true;
				component.gameObject.components.Remove (component);
			}
			doomed.Clear ();
		}

		// The pointer reaches an object only through its enabled collider.
		public static bool PointerDown (GameObject target)
		{
			if (target.GetComponent<Collider> ()?.enabled != true)
				return false;
			Input.mousePosition = target.transform.position;
			pressed = target;
			contacts = new HashSet<(Collider, Collider)> ();
			Send (target, "OnMouseDown");
			return true;
		}

		public static void PointerMove (Vector3 position)
		{
			Input.mousePosition = position;
			dragged = pressed != null;
			if (dragged)
				Send (pressed, "OnMouseDrag");
		}

		public static void PointerUp ()
		{
			if (pressed != null)
				Send (pressed, "OnMouseUp");
			pressed = null;
			dragged = false;
		}

		// Each enabled collider of the dragged object or its children against those of objects outside it.
		static HashSet<(Collider, Collider)> Overlaps (GameObject dragged)
		{
			var colliders = Live<Collider> ().Where (c => c.enabled).ToList ();
			return new HashSet<(Collider, Collider)> (
				from mine in colliders where Within (mine.transform, dragged.transform)
				from other in colliders where !Within (other.transform, dragged.transform)
				where Math.Abs (mine.transform.position.x - other.transform.position.x) < 1
					&& Math.Abs (mine.transform.position.y - other.transform.position.y) < 1
				select (mine, other));
		}

		static bool Within (Transform transform, Transform root) => transform != null && (transform == root || Within (transform.parent, root));

		static List<T> Live<T> () => objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<T> ()).ToList ();

		internal static void Send (GameObject target, string methodName, params object[] args)
		{
			foreach (var script in target.components.OfType<MonoBehaviour> ().ToList ())
				Call (script, methodName, args);
		}

		// Calls the method, private too, of the script or its base classes; like Unity, an exception
		// in a script is logged and the game goes on.
		static void Call (MonoBehaviour script, string methodName, params object[] args)
		{
			for (var type = script.GetType (); type != typeof (MonoBehaviour); type = type.BaseType) {
				var method = type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault (m => m.Name == methodName && m.GetParameters ().Length <= args.Length);
				if (method == null)
					continue;
				try {
					method.Invoke (script, args.Take (method.GetParameters ().Length).ToArray ());
				} catch (TargetInvocationException e) {
					Print ($"error in {type.Name}.{methodName}: {e.InnerException.Message}");
				}
				return;
			}
		}
	}
}
