// Stand-in for the Unity engine: objects, components and assets, with only the members that the
// game's scripts use. A destroyed object equals null and tests false, as in the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string m_name;
		public virtual string name { get { return m_name; } set { m_name = value; } }
		internal bool destroyed;
		internal virtual bool IsDestroyed { get { return destroyed; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.IsDestroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = !a, bn = !b;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return this == o as Object; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original) { return Host.Clone(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Host.Clone(original, position, rotation);
		}
		/// <summary>Destroys at the end of this frame, or t seconds of game time from now.</summary>
		public static void Destroy(Object obj, float t = 0) { if (obj) Host.DestroyLater(obj, t); }
		public static void DestroyImmediate(Object obj) { if (obj) Host.DestroyNow(obj); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool activeSelf = true;
		internal readonly List<Component> components = new List<Component>();
		readonly Transform m_transform;

		public GameObject(string name)
		{
			this.name = name;
			m_transform = AddComponent<Transform>();
			Host.Scene.Add(this);
		}

		public Transform transform
		{
			get
			{
				if (destroyed) throw new MissingReferenceException(name);
				return m_transform;
			}
		}
		public bool active { get { return activeSelf; } }
		public void SetActiveRecursively(bool state) { activeSelf = state; }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		internal T Get<T>() where T : Component
		{
			foreach (Component c in components) if (c is T) return (T)c;
			return null;
		}

		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.Scene.FindAll(g => g.activeSelf && g.tag == tag).ToArray();
		}
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string name) : base(name + " was destroyed") { }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal override bool IsDestroyed { get { return gameObject.destroyed; } }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.Get<Rigidbody>(); } }
		public string tag { get { return gameObject.tag; } }
		internal Component CloneFor(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		/// <summary>No parenting in the stand-in: every object is a root.</summary>
		public Transform root { get { return this; } }
		public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers); }
	}

	public class Behaviour : Component { }

	/// <summary>The engine calls the script's own Start, Update, LateUpdate, OnGUI,
	/// OnTriggerEnter and OnApplicationQuit, found by name.</summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float drag;
		public float angularDrag = 0.05f;
		public float mass = 1;
		public bool useGravity = true;
	}

	public class Collider : Component
	{
		/// <summary>Centre offset from the object, turned with it.</summary>
		public Vector3 center;
		public float radius = 0.5f;
		internal Vector3 worldCenter { get { return transform.position + transform.rotation * center; } }
	}

	public class SphereCollider : Collider { }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public static Camera main
		{
			get
			{
				foreach (GameObject g in Host.Scene)
					if (g.tag == "MainCamera" && g.activeSelf && g.Get<Camera>()) return g.Get<Camera>();
				return null;
			}
		}
		public static Camera mainCamera { get { return main; } }

		float Focal { get { return Screen.height / 2f / (float)Math.Tan(fieldOfView * Math.PI / 360.0); } }

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 l = transform.rotation.inverse * (p - transform.position);
			float k = Focal / l.z;
			return new Vector3(Screen.width / 2f + l.x * k, Screen.height / 2f + l.y * k, l.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			float k = s.z / Focal;
			Vector3 l = new Vector3((s.x - Screen.width / 2f) * k, (s.y - Screen.height / 2f) * k, s.z);
			return transform.position + transform.rotation * l;
		}
		public Ray ScreenPointToRay(Vector3 s)
		{
			return new Ray(transform.position, ScreenToWorldPoint(new Vector3(s.x, s.y, 1)) - transform.position);
		}
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class GUISkin : Object { }

	public class AudioClip : Object
	{
		/// <summary>Blank placeholders all last two seconds.</summary>
		public float length = 2f;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool playOnAwake = true;
		public bool bypassEffects;
		internal float timeLeft;
		internal readonly List<KeyValuePair<AudioClip, float>> oneShots = new List<KeyValuePair<AudioClip, float>>();

		public bool isPlaying { get { return timeLeft > 0 || oneShots.Count > 0; } }
		public void Play() { timeLeft = clip == null ? 0 : loop ? float.PositiveInfinity : clip.length; }
		public void Stop() { timeLeft = 0; oneShots.Clear(); }
		public void Pause() { timeLeft = 0; }
		public void PlayOneShot(AudioClip c) { if (c != null) oneShots.Add(new KeyValuePair<AudioClip, float>(c, c.length)); }

		internal void Advance(float dt)
		{
			timeLeft = Math.Max(0, timeLeft - dt);
			for (int i = oneShots.Count - 1; i >= 0; i--)
			{
				float left = oneShots[i].Value - dt;
				if (left <= 0) oneShots.RemoveAt(i);
				else oneShots[i] = new KeyValuePair<AudioClip, float>(oneShots[i].Key, left);
			}
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class WaitForFixedUpdate { }
}
