// Stand-in for the Unity engine's objects, game objects and components (UnityEngine): the
// members that the game's scripts call, and the few that the host needs to build a scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		internal virtual bool dead { get { return destroyed; } }

		internal virtual void Kill()
		{
			destroyed = true;
		}

		/// <summary>
		/// Marks the object destroyed at once, so == null holds right after the call; Unity delays
		/// destruction until after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.Kill();
		}

		public static void Destroy(Object obj, float t)
		{
			Engine.Later(Time.time + t, obj);
		}

		/// <summary>
		/// Builds a bare object with only a Transform, named after the original plus (Clone); Unity
		/// copies the original's components and children.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		// A destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aGone = a is null || a.dead, bGone = b is null || b.dead;
			return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return base.Equals(other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			foreach (Type type in components)
				AddComponent(type);
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }

		internal bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only sets the flag; Unity also calls OnEnable or OnDisable on the object's scripts.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		// The matching components of this object and of its active children, all the way down.
		public T[] GetComponentsInChildren<T>()
		{
			return components.OfType<T>()
				.Concat(transform.children.Where(c => c.gameObject.activeSelf).SelectMany(c => c.gameObject.GetComponentsInChildren<T>()))
				.ToArray();
		}

		/// <summary>
		/// A tag that matches no live, active object gives null, even one never defined, where
		/// Unity throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(o => o.tag == tag && !o.destroyed && o.activeInHierarchy);
		}

		internal override void Kill()
		{
			base.Kill();
			foreach (Transform child in transform.children)
				child.gameObject.Kill();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		internal override bool dead { get { return destroyed || gameObject.dead; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>()
		{
			return gameObject.components.OfType<T>().ToArray();
		}
	}

	// No rotation or scale: the world position is the parent's plus the local one.
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position
		{
			get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform is null ? value : value + parentTransform.position * -1; }
		}

		public Quaternion rotation
		{
			get { return localRotation; }
			set { localRotation = value; }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal readonly HashSet<string> called = new HashSet<string>();
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class CapsuleCollider : Collider
	{
	}

	public class Camera : Behaviour
	{
		// The enabled camera on the object tagged MainCamera.
		public static Camera main
		{
			get
			{
				GameObject tagged = GameObject.FindGameObjectWithTag("MainCamera");
				Camera camera = tagged == null ? null : tagged.GetComponent<Camera>();
				return camera != null && camera.enabled ? camera : null;
			}
		}
	}

	public class Animation : Behaviour
	{
		string playing;

		public void Play(string animation)
		{
			playing = animation;
		}

		public bool IsPlaying(string animation)
		{
			return playing == animation;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Pause()
		{
			isPlaying = false;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}
