// Stand-in for the Unity engine's runtime services, not the engine: time, scene loading,
// stored settings and keys, and the components the scripts use. Nothing is drawn, simulated or
// heard: a scene load, an opened page, quitting and a played sound are printed as one line.
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale { get; set; } = 1f;
		/// Scaled seconds since the start.
		public static float time { get { return (float)Engine.time; } }
		/// The frame's 1/60 s times timeScale.
		public static float deltaTime { get { return (float)(Engine.FrameSeconds * timeScale); } }
	}

	public static class Application
	{
		/// Loads the scene at the end of the frame.
		public static void LoadLevel(string name)
		{
			SceneManager.LoadScene(name);
		}

		public static void LoadLevel(int index)
		{
			SceneManager.LoadScene(index);
		}

		/// The build index of the loaded scene.
		public static int loadedLevel { get { return SceneManager.loaded; } }
		public static string loadedLevelName { get { return SceneManager.Name(SceneManager.loaded); } }

		public static void OpenURL(string url)
		{
			Engine.Say("open " + url);
		}

		public static void Quit()
		{
			Engine.Say("quit");
		}
	}

	/// Stored settings, kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public static class Input
	{
		/// True on every frame the host holds the key.
		public static bool GetKey(KeyCode key)
		{
			return key != KeyCode.None && key == Engine.held;
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public class AudioSource : Behaviour
	{
		/// True from Play until Stop.
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Engine.Say("sound " + gameObject.name);
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			Engine.Say("sound " + (clip == null ? "none" : clip.name));
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic { get; set; }
	}

	public class Collider : Component
	{
	}

	/// What the player's object ran into.
	public class Collision
	{
		public Collision(GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Light : Behaviour
	{
		public float intensity { get; set; }
	}

	[System.AttributeUsage(System.AttributeTargets.Field)]
	public class SerializeField : System.Attribute
	{
	}

	[System.AttributeUsage(System.AttributeTargets.Field)]
	public class HeaderAttribute : System.Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}

	[System.AttributeUsage(System.AttributeTargets.Field)]
	public class SpaceAttribute : System.Attribute
	{
		public SpaceAttribute(float height)
		{
		}
	}
}
