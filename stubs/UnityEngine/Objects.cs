// Part of the stand-in for the Unity engine: Object, GameObject, Component, Transform, Behaviour, MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName = string.Empty;
		internal bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		internal static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		// As in Unity: a destroyed object compares equal to null and converts to false.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = IsNull(a);
			bool bNull = IsNull(b);
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object exists)
		{
			return !IsNull(exists);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)EngineHost.Clone(original);
		}

		// The project destroys only GameObjects.
		public static void Destroy(Object obj)
		{
			// A component passed here throws an InvalidCastException, whereas Unity would remove
			// just that component.
			EngineHost.ScheduleDestroy((GameObject)obj);
		}

		// t is always 0 in the project: at the end of the frame, as Destroy(obj)
		public static void Destroy(Object obj, float t)
		{
			// The delay is ignored here, whereas Unity would wait t seconds before destroying.
			Destroy(obj);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool isAsset;
		bool activeFlag = true;
		string tagName = "Untagged";

		/// <summary>
		/// Any int is kept here, whereas Unity accepts only layers 0 to 31.
		/// </summary>
		public int layer;
		public bool isStatic;

		public GameObject() : this("New Game Object")
		{
		}

		// As in Unity: with typeof(RectTransform) among the components its transform is a RectTransform.
		public GameObject(string name, params Type[] components) : this(name, false, Array.IndexOf(components, typeof(RectTransform)) >= 0)
		{
			foreach (Type type in components)
			{
				if (type != typeof(RectTransform))
					AddComponent(type);
			}
		}

		internal GameObject(string name, bool asset, bool rectTransform = false)
		{
			this.name = name;
			isAsset = asset;
			EngineHost.NewComponent(this, rectTransform ? typeof(RectTransform) : typeof(Transform));
			if (!asset)
				EngineHost.AddRoot(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		/// <summary>
		/// Any string is accepted here, whereas Unity rejects a tag that is not defined in its tag
		/// manager.
		/// </summary>
		public string tag { get { return tagName; } set { tagName = value; } }
		public bool activeSelf { get { return activeFlag; } }

		// active self and parents, ignoring whether the tree is in the scene
		internal bool ActiveChain
		{
			get
			{
				Transform p = transform.parentTransform;
				return activeFlag && (p == null || p.gameObject.ActiveChain);
			}
		}

		public bool activeInHierarchy { get { return !isAsset && !destroyed && ActiveChain; } }

		/// <summary>
		/// Here only Awake reaches a tree that becomes active; Unity also sends OnEnable, and it
		/// sends OnDisable when deactivating.
		/// </summary>
		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeFlag = value;
			if (!was && activeInHierarchy)
				EngineHost.AwakeTree(this);
		}

		public bool CompareTag(string tag)
		{
			return tagName == tag;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			Component c = EngineHost.NewComponent(this, componentType);
			// A component added to an active object gets Awake at once, but it does not get
			// OnEnable as it would in Unity.
			if (activeInHierarchy)
				EngineHost.AwakeComponent(c);
			return c;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
			{
				if (type.IsInstanceOfType(c))
					return c;
			}
			return null;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public T GetComponentInChildren<T>()
		{
			T[] all = GetComponentsInChildren<T>(false);
			return all.Length > 0 ? all[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			CollectInChildren(this, includeInactive, found);
			return found.ToArray();
		}

		static void CollectInChildren<T>(GameObject go, bool includeInactive, List<T> found)
		{
			if (!includeInactive && !go.ActiveChain)
				return;
			foreach (Component c in go.components)
			{
				if (c is T)
					found.Add((T)(object)c);
			}
			foreach (Transform child in go.transform.children)
				CollectInChildren(child.gameObject, includeInactive, found);
		}

		public static GameObject Find(string name)
		{
			return EngineHost.Find(name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in EngineHost.ActiveObjects())
			{
				if (go.tagName == tag)
					found.Add(go);
			}
			return found.ToArray();
		}

		/// <summary>
		/// Every primitive gets only a MeshRenderer and a MeshCollider here. Unity also adds a
		/// MeshFilter with the shape's mesh, and it gives every shape except Plane and Quad a
		/// matching Box, Sphere or Capsule collider instead.
		/// </summary>
		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			GameObject go = new GameObject(type.ToString());
			go.AddComponent<MeshRenderer>();
			go.AddComponent<MeshCollider>();
			return go;
		}
	}

	public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

	public class Component : Object
	{
		internal GameObject owner;
		internal bool awoken;
		internal bool started;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }

		public bool CompareTag(string tag)
		{
			return owner.CompareTag(tag);
		}

		public T GetComponent<T>()
		{
			return owner.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return owner.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return owner.GetComponentsInChildren<T>(false);
		}
	}

	public class Transform : Component
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 localPos = Vector3.zero;
		Quaternion localRot = Quaternion.identity;
		Vector3 localScl = Vector3.one;

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
		public Vector3 localScale { get { return localScl; } set { localScl = value; } }
		public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler(value); } }
		public Vector3 position { get { return parentTransform == null ? localPos : parentTransform.TransformPoint(localPos); } set { localPos = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); } }
		public Quaternion rotation { get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; } set { localRot = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; } }
		public Vector3 lossyScale { get { return parentTransform == null ? localScl : Vector3.Scale(parentTransform.lossyScale, localScl); } }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 local = localPos + localRot * Vector3.Scale(localScl, p);
			return parentTransform == null ? local : parentTransform.TransformPoint(local);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 inParent = parentTransform == null ? p : parentTransform.InverseTransformPoint(p);
			Vector3 v = Quaternion.Inverse(localRot) * (inParent - localPos);
			return new Vector3(Divide(v.x, localScl.x), Divide(v.y, localScl.y), Divide(v.z, localScl.z));
		}

		static float Divide(float a, float b)
		{
			return b == 0 ? 0 : a / b;
		}

		// in local space, as Unity's default
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void LookAt(Transform target)
		{
			LookAt(target.position);
		}

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 dir = worldPosition - position;
			if (dir.magnitude > 1e-6f)
				rotation = Quaternion.LookRotation(dir);
		}

		public Transform parent { get { return parentTransform; } set { SetParent(value, true); } }

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			if (ReferenceEquals(newParent, parentTransform))
				return;
			Vector3 worldPos = position;
			Quaternion worldRot = rotation;
			Vector3 worldScale = lossyScale;
			bool wasActive = gameObject.activeInHierarchy;
			EngineHost.Detach(this);
			parentTransform = newParent;
			if (newParent == null)
			{
				EngineHost.SetAsset(gameObject, false);
				EngineHost.AddRoot(gameObject);
			}
			else
			{
				newParent.children.Add(this);
				EngineHost.SetAsset(gameObject, newParent.gameObject.isAsset);
			}
			if (worldPositionStays)
			{
				position = worldPos;
				rotation = worldRot;
				Vector3 ps = newParent == null ? Vector3.one : newParent.lossyScale;
				localScale = new Vector3(Divide(worldScale.x, ps.x), Divide(worldScale.y, ps.y), Divide(worldScale.z, ps.z));
			}
			if (!wasActive && gameObject.activeInHierarchy)
				EngineHost.AwakeTree(gameObject);
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			// An out-of-range index throws the list's ArgumentOutOfRangeException, whereas Unity
			// throws its own exception for a child out of bounds.
			return children[index];
		}

		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = null;
				foreach (Transform child in t.children)
				{
					if (child.gameObject.name == part)
					{
						next = child;
						break;
					}
				}
				if (next == null)
					return null;
				t = next;
			}
			return t;
		}
	}

	public class RectTransform : Transform
	{
	}

	public class Behaviour : Component
	{
		bool enabledFlag = true;

		public bool enabled { get { return enabledFlag; } set { enabledFlag = value; } }
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return EngineHost.StartCoroutine(this, routine);
		}

		public void Invoke(string methodName, float time)
		{
			EngineHost.AddInvoke(this, methodName, time);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object waitingFor;
		internal int yieldFrame;
	}

	public sealed class WaitForEndOfFrame
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class RangeAttribute : Attribute
	{
		public readonly float min;
		public readonly float max;

		public RangeAttribute(float min, float max)
		{
			this.min = min;
			this.max = max;
		}
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class SpaceAttribute : Attribute
	{
		public readonly float height;

		public SpaceAttribute(float height)
		{
			this.height = height;
		}
	}
}
