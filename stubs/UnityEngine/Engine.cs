// Stand-in for the Unity engine's player loop, not the engine: it keeps the loaded scene's objects,
// runs frames of a fixed 1/60 s and calls the scripts' messages by name. There is no renderer,
// physics or audio device; what a player would see or hear is printed as one line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal const double FrameSeconds = 1.0 / 60;
		const double Slack = 1e-9;	// frames of 1/60 s add up to a whole second only within rounding

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Coroutine> invokes = new List<Coroutine>();	// an Invoke is kept as a method name due at wakeTime
		static readonly List<GameObject> doomed = new List<GameObject>();
		internal static double time;
		internal static long frame;
		internal static bool inFrame, building;
		internal static KeyCode held;

		internal static void Say(string line)
		{
			Console.WriteLine(line);
		}

		/// Calls a message on a script by name, public or private; an exception is printed and the
		/// frame goes on.
		internal static object Call(MonoBehaviour target, string message, params object[] args)
		{
			MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return null;
			return Guard(target.GetType().Name + "." + message, () => method.Invoke(target, method.GetParameters().Length == 0 ? null : args));
		}

		internal static object Guard(string where, Func<object> action)
		{
			try
			{
				return action();
			}
			catch (Exception e)
			{
				while (e is TargetInvocationException && e.InnerException != null)
					e = e.InnerException;
				Say("exception in " + where + ": " + e.GetType().Name + ": " + e.Message);
				return null;
			}
		}

		/// Awake once for every script of an object that is active in the hierarchy, children
		/// included; during a scene build it waits until the whole scene is there.
		internal static void Wake(GameObject root)
		{
			if (building || !root.activeInHierarchy)
				return;
			foreach (Component c in root.components.ToArray())
			{
				MonoBehaviour script = c as MonoBehaviour;
				if (script != null && !script.awoken)
				{
					script.awoken = true;
					Call(script, "Awake");
				}
			}
			foreach (Transform child in root.transform.children.ToArray())
				Wake(child.gameObject);
		}

		internal static Coroutine Run(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null || !owner.gameObject.activeInHierarchy)
				return null;
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			object more = Guard(c.owner.GetType().Name + " coroutine", () => c.routine.MoveNext());
			if (!(more is bool) || !(bool)more)
			{
				coroutines.Remove(c);
				return;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.wakeTime = wait == null ? time : time + wait.seconds;
			c.wakeFrame = frame + 1;
			c.atEndOfFrame = c.routine.Current is WaitForEndOfFrame;
		}

		internal static void StopInactive()
		{
			coroutines.RemoveAll(c => !c.owner.gameObject.activeInHierarchy);
		}

		internal static void Invoke(MonoBehaviour owner, string method, float seconds)
		{
			invokes.Add(new Coroutine { owner = owner, method = method, wakeTime = time + seconds });
		}

		internal static void Destroy(GameObject o)
		{
			if (!doomed.Contains(o))
				doomed.Add(o);
		}

		static IEnumerable<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject o in objects)
				foreach (Component c in o.components)
					if (c is MonoBehaviour)
						all.Add((MonoBehaviour)c);
			return all;
		}

		/// One frame: Start for scripts that have not started, the host's events (clicks,
		/// triggers, collisions), Update, due Invokes and coroutines, then the end of the frame:
		/// WaitForEndOfFrame, destroyed objects go, and a requested scene load happens.
		internal static void Frame(Action events, KeyCode key)
		{
			inFrame = true;
			frame++;
			time += FrameSeconds * Time.timeScale;
			held = key;
			foreach (MonoBehaviour s in Scripts())
			{
				if (s.awoken && !s.started && s.enabled && s.gameObject.activeInHierarchy)
				{
					s.started = true;
					IEnumerator routine = Call(s, "Start") as IEnumerator;
					if (routine != null)
						Run(s, routine);
				}
			}
			if (events != null)
				Guard("event", () => { events(); return null; });
			foreach (MonoBehaviour s in Scripts())
				if (s.started && s.enabled && s.gameObject.activeInHierarchy)
					Call(s, "Update");
			foreach (Coroutine due in invokes.ToArray())
			{
				if (due.wakeTime <= time + Slack && invokes.Remove(due))
					Call(due.owner, due.method);
			}
			foreach (Coroutine c in coroutines.ToArray())
				if (!c.atEndOfFrame && frame >= c.wakeFrame && time + Slack >= c.wakeTime && coroutines.Contains(c))
					Step(c);
			foreach (Coroutine c in coroutines.ToArray())
				if (c.atEndOfFrame && coroutines.Contains(c))
					Step(c);
			held = KeyCode.None;
			foreach (GameObject o in doomed.ToArray())
				Remove(o);
			doomed.Clear();
			inFrame = false;
			UnityEngine.SceneManagement.SceneManager.LoadPending();
		}

		static void Remove(GameObject o)
		{
			o.transform.parent = null;
			foreach (GameObject gone in Tree(o))
			{
				gone.destroyed = true;
				objects.Remove(gone);
			}
			StopInactive();
			invokes.RemoveAll(i => i.owner.gameObject.destroyed);
		}

		static List<GameObject> Tree(GameObject o)
		{
			List<GameObject> all = new List<GameObject> { o };
			foreach (Transform child in o.transform.children)
				all.AddRange(Tree(child.gameObject));
			return all;
		}

		/// A scene switch: every object of the old scene goes (static fields stay), the new scene
		/// is built, then its active scripts are woken.
		internal static void Switch(Action build)
		{
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects.Clear();
			coroutines.Clear();
			invokes.Clear();
			doomed.Clear();
			building = true;
			Guard("scene build", () => { build(); return null; });
			building = false;
			foreach (GameObject o in objects.ToArray())
				if (o.transform.parent == null)
					Wake(o);
		}
	}
}
