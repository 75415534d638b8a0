// Stand-in for the Unity engine's scene loading, not the engine. It also holds the host's way in
// that the engine's editor would give: the build's scene list, each a name and the code that
// creates its objects, and one frame of 1/60 s run at a time.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		static readonly List<string> names = new List<string>();
		static readonly List<Action> builds = new List<Action>();
		internal static int loaded = -1;
		static int pending = -1;

		/// Adds a scene to the end of the build list, or replaces the one of that name.
		public static void AddToBuild(string name, Action build)
		{
			int index = names.IndexOf(name);
			if (index < 0)
			{
				names.Add(name);
				builds.Add(build);
			}
			else
				builds[index] = build;
		}

		internal static string Name(int index)
		{
			return index < 0 ? "" : names[index];
		}

		public static void LoadScene(string name)
		{
			if (names.Contains(name))
				LoadScene(names.IndexOf(name));
			else
				Engine.Say("scene " + name + " is not in the build");
		}

		/// Within a frame the load happens at the end of it; from the host, at once.
		public static void LoadScene(int index)
		{
			if (index < 0 || index >= names.Count)
			{
				Engine.Say("scene " + index + " is not in the build");
				return;
			}
			pending = index;
			if (!Engine.inFrame)
				LoadPending();
		}

		internal static void LoadPending()
		{
			if (pending < 0)
				return;
			loaded = pending;
			pending = -1;
			Engine.Say("load " + names[loaded]);
			Engine.Switch(builds[loaded]);
		}

		/// Runs one frame of 1/60 s; events (clicks, triggers, collisions) happen within it, and
		/// key is held for it.
		public static void Frame(Action events = null, KeyCode key = KeyCode.None)
		{
			Engine.Frame(events, key);
		}
	}
}
