// Stand-in for the Unity engine: objects, components and the messages between them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity, whose objects compare equal to null once destroyed, this stub overrides no
	/// equality, so a destroyed object never tests as null.
	/// </summary>
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			// This stub takes only a GameObject and throws on anything else, whereas Unity also
			// destroys a single component or asset.
			Engine.doomed.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			while (go.parentObject != null)
				go = go.parentObject;
			go.kept = true;
		}

		// Copies the object with its components and children into the loaded scene; a reference
		// that pointed into the original points into the copy.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = Copy((GameObject)original, null, map);
			foreach (Object made in map.Values)
				if (made is Component component)
					Remap(component, map);
			// The rotation argument is ignored in this stub: the copy keeps the original's angles,
			// where Unity applies the given rotation.
			copy.transform.position = position;
			Engine.Awaken(copy);
			return copy;
		}

		static GameObject Copy(GameObject source, GameObject parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name, parent, true) { tag = source.tag, active = source.active };
			go.transform.position = source.transform.position;
			go.transform.eulerAngles = source.transform.eulerAngles;
			map[source] = go;
			map[source.transform] = go.transform;
			foreach (Component component in source.components)
				if (component != source.transform)
				{
					Component clone = (Component)component.MemberwiseClone();
					clone.gameObject = go;
					clone.awoken = clone.started = false;
					go.components.Add(clone);
					map[component] = clone;
				}
			foreach (GameObject child in source.children)
				Copy(child, go, map);
			return go;
		}

		static void Remap(Component component, Dictionary<Object, Object> map)
		{
			for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = field.GetValue(component);
					if (value is Array array)
					{
						array = (Array)array.Clone();
						field.SetValue(component, array);
						if (array is Object[] items)
							for (int i = 0; i < items.Length; i++)
								if (items[i] != null && map.TryGetValue(items[i], out Object item))
									items[i] = item;
					}
					else if (value is Object reference && map.TryGetValue(reference, out Object copy))
						field.SetValue(component, copy);
				}
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal readonly List<GameObject> children = new List<GameObject>();
		internal GameObject parentObject;
		internal bool inScene, kept, destroyed, active = true;
		public Transform transform;
		public string tag = "Untagged";

		public GameObject(string name) : this(name, null, true)
		{
		}

		internal GameObject(string name, GameObject parent, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			transform = (Transform)AddComponent(typeof(Transform));
			if (parent != null)
				transform.parent = parent.transform;
			if (inScene)
				Engine.objects.Add(this);
		}

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (parentObject == null || parentObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
				Engine.Awaken(this);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Engine.Awaken(this);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			return GetComponent(typeof(T)) as T;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T[] GetComponents<T>() where T : class
		{
			return components.OfType<T>().ToArray();
		}

		public static GameObject Find(string name)
		{
			return Engine.Objects.FirstOrDefault(go => go.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.Objects.FirstOrDefault(go => go.tag == tag);
		}

		public void SendMessage(string methodName, object value = null)
		{
			Engine.Send(new[] { this }, methodName, value, true);
		}

		// The object itself and all its active descendants.
		public void BroadcastMessage(string methodName, object value = null)
		{
			var targets = new List<GameObject>();
			AddTree(targets);
			Engine.Send(targets, methodName, value, true);
		}

		void AddTree(List<GameObject> targets)
		{
			targets.Add(this);
			foreach (GameObject child in children)
				if (child.active)
					child.AddTree(targets);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, started;

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, 0);
		}

		// A repeatRate of 0 calls the method once.
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, at = Time.now + time, repeat = repeatRate });
		}

		public void CancelInvoke()
		{
			Engine.invokes.RemoveAll(invocation => invocation.owner == this);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = this, routine = routine };
			Engine.routines.Add(coroutine);
			Engine.Step(coroutine);
			return coroutine;
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeAt;
		internal int frame;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
