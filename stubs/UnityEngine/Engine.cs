// Stand-in for the Unity engine: the player loop that the host drives. It loads scenes, runs
// frames and fixed steps, calls the scripts' life cycle, coroutines and invokes, and delivers the
// trigger contacts that the host reports. It draws nothing and detects no collisions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation
		{
			internal MonoBehaviour owner;
			internal string method;
			internal double at;
			internal float repeat;
		}

		// Builds the named scene's objects, as Unity loads a scene authored in its editor.
		public static Action<string> BuildScene;
		public static bool Quitting;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static string pendingLevel;
		internal static bool inFixedStep;
		static bool loading;
		static int frameCount;
		static double fixedTime;

		// The active objects of the loaded scene and the kept ones.
		public static IEnumerable<GameObject> Objects => objects.Where(go => go.activeInHierarchy).ToList();

		public static void Reset()
		{
			objects.Clear();
			doomed.Clear();
			routines.Clear();
			invokes.Clear();
			pendingLevel = null;
			Quitting = false;
			frameCount = 0;
			fixedTime = Time.now = 0;
			Time.timeScale = 1;
		}

		// An object of the loaded scene under the given parent, or outside the scene (a prefab)
		// when the parent is outside it.
		public static GameObject Create(string name, GameObject parent)
		{
			return new GameObject(name, parent, parent == null || parent.inScene);
		}

		public static GameObject Prefab(string name)
		{
			return new GameObject(name, null, false);
		}

		public static void LoadScene(string name)
		{
			foreach (GameObject go in objects.ToArray())
				if (!Root(go).kept)
				{
					go.destroyed = true;
					objects.Remove(go);
				}
			Application.loadedLevelName = name;
			Console.WriteLine("scene: " + name);
			loading = true;
			try
			{
				BuildScene(name);
			}
			finally
			{
				loading = false;
			}
			foreach (GameObject go in objects.ToArray())
				Awaken(go);
		}

		public static void Frame(float seconds)
		{
			frameCount++;
			Time.delta = seconds * Time.timeScale;
			Time.now += Time.delta;
			foreach (MonoBehaviour script in Scripts())
				if (!script.started && Live(script))
				{
					script.started = true;
					Call(script, "Start", null);
				}
			while (fixedTime + Time.fixedDeltaTime <= Time.now + 1e-5)
			{
				fixedTime += Time.fixedDeltaTime;
				inFixedStep = true;
				foreach (MonoBehaviour script in Scripts())
					if (Live(script))
						Call(script, "FixedUpdate", null);
				foreach (GameObject go in Objects)
					foreach (Rigidbody2D body in go.GetComponents<Rigidbody2D>())
						body.Step(Time.fixedDeltaTime);
				inFixedStep = false;
			}
			foreach (MonoBehaviour script in Scripts())
				if (Live(script))
					Call(script, "Update", null);
			foreach (Coroutine coroutine in routines.ToArray())
				if (!Live(coroutine.owner))
					routines.Remove(coroutine);
				else if (coroutine.routine.Current is WaitForSeconds ? Time.now >= coroutine.resumeAt - 1e-5 : frameCount > coroutine.frame)
					Step(coroutine);
			foreach (Invocation invocation in invokes.ToArray())
				if (invocation.owner.gameObject.destroyed)
					invokes.Remove(invocation);
				else if (Time.now >= invocation.at - 1e-5)
				{
					if (invocation.repeat > 0)
						invocation.at += invocation.repeat;
					else
						invokes.Remove(invocation);
					Call(invocation.owner, invocation.method, null);
				}
			EndOfFrame();
		}

		// Objects destroyed during the frame leave, then a level asked for is loaded.
		public static void EndOfFrame()
		{
			foreach (GameObject go in doomed.ToArray())
				Remove(go);
			doomed.Clear();
			if (pendingLevel != null)
			{
				string name = pendingLevel;
				pendingLevel = null;
				LoadScene(name);
			}
		}

		// The physics engine found that the two objects met: each gets OnTriggerEnter2D with the
		// other's collider.
		public static void Touch(GameObject a, GameObject b)
		{
			Send(new[] { a }, "OnTriggerEnter2D", b.GetComponent<Collider2D>(), false);
			Send(new[] { b }, "OnTriggerEnter2D", a.GetComponent<Collider2D>(), false);
		}

		// Calls the script's method of that name, public or not, with the argument when it takes
		// one; a method that returns IEnumerator is started as a coroutine.
		public static bool Call(MonoBehaviour script, string methodName, object value)
		{
			MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || method.GetParameters().Length > 1)
				return false;
			object[] arguments = method.GetParameters().Length == 1 ? new[] { value } : null;
			if (method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments, null) is IEnumerator routine)
				script.StartCoroutine(routine);
			return true;
		}

		internal static void Send(IEnumerable<GameObject> targets, string methodName, object value, bool requireReceiver)
		{
			bool received = false;
			foreach (GameObject go in targets)
				foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
					received |= Call(script, methodName, value);
			if (!received && requireReceiver)
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		// Awake for the scripts of an object that is in the scene and active, and of its children.
		internal static void Awaken(GameObject go)
		{
			if (loading || !go.inScene || !go.activeInHierarchy)
				return;
			foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
				if (!script.awoken)
				{
					script.awoken = true;
					Call(script, "Awake", null);
				}
			foreach (GameObject child in go.children.ToArray())
				Awaken(child);
		}

		internal static void Step(Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext())
			{
				routines.Remove(coroutine);
				return;
			}
			coroutine.frame = frameCount;
			if (coroutine.routine.Current is WaitForSeconds wait)
				coroutine.resumeAt = Time.now + wait.seconds;
		}

		static List<MonoBehaviour> Scripts()
		{
			return Objects.SelectMany(go => go.GetComponents<MonoBehaviour>()).ToList();
		}

		static bool Live(MonoBehaviour script)
		{
			return !script.gameObject.destroyed && script.gameObject.inScene && script.gameObject.activeInHierarchy;
		}

		static GameObject Root(GameObject go)
		{
			return go.parentObject == null ? go : Root(go.parentObject);
		}

		static void Remove(GameObject go)
		{
			go.destroyed = true;
			objects.Remove(go);
			go.parentObject?.children.Remove(go);
			foreach (GameObject child in go.children.ToArray())
				Remove(child);
		}
	}
}
