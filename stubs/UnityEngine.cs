// A plain stand-in for the Unity engine, which can't be had here. It holds only the members that
// src/ and example/ call, each doing the plain thing its caller needs; the engine is not rebuilt.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		// An object tests as true when it exists
		public static implicit operator bool (Object o) { return (object)o != null; }
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public int layer;
		public Transform transform = new Transform();
		List<Component> components = new List<Component>();

		public T AddComponent<T> () where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () where T : Component { return components.OfType<T>().FirstOrDefault(); }

		// Calls the named method, private ones too, on each component, as the engine calls Start or Update
		public void SendMessage (string name, object value = null) {
			foreach (var c in components) {
				var m = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null) m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component { }

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public class Transform : Object {
		public Transform parent;
		public Vector3 localPosition;
		// A child keeps its place beside its parent, as player's GroundCheck follows the runner
		public Vector3 position {
			get { return parent ? parent.position + localPosition : localPosition; }
			set { localPosition = parent ? value - parent.position : value; }
		}
	}

	public struct LayerMask {
		public int value;
		public static implicit operator int (LayerMask mask) { return mask.value; }
	}

	public class Rigidbody2D : Component { public Vector2 velocity; }

	public class Animator : Component {
		Dictionary<string, object> parameters = new Dictionary<string, object>();
		public void SetFloat (string name, float value) { parameters[name] = value; }
		public void SetBool (string name, bool value) { parameters[name] = value; }
		public float GetFloat (string name) { return (float)parameters[name]; }
		public bool GetBool (string name) { return (bool)parameters[name]; }
	}

	public class AudioSource : Component {
		public bool isPlaying;
		public void Play () { isPlaying = true; }
	}

	public class Renderer : Component { public Material material = new Material(); }
	public class Material { public Vector2 mainTextureOffset; }

	public class Collider2D : Component { }
	public class Collision2D { public GameObject gameObject; }

	public static class Physics2D {
		// The colliders that the scene registered
		public static List<Collider2D> colliders = new List<Collider2D>();

		// A collider is a surface at its transform's y: the circle reaches it when its lowest point is at or below it
		public static Collider2D OverlapCircle (Vector2 point, float radius, int layerMask) {
			return colliders.FirstOrDefault(c => (layerMask & 1 << c.gameObject.layer) != 0 && point.y - radius <= c.transform.position.y);
		}
	}

	public enum TouchPhase { Began }
	public struct Touch { public TouchPhase phase; public int tapCount; }

	public static class Input {
		// This frame's touches, which the host fills
		public static List<Touch> touches = new List<Touch>();
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch (int index) { return touches[index]; }
	}
}
