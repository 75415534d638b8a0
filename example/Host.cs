using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

/// <summary>
/// Does the engine's part for a player: loads a scene, runs frames, and delivers clicks, keys,
/// parking zone triggers and collisions; show prints the screen.
/// </summary>
public static class Host
{
	/// Loads a scene of the build by name or build index and runs its first frame.
	public static void Load(string scene)
	{
		int index;
		if (int.TryParse(scene, out index))
			SceneManager.LoadScene(index);
		else
			SceneManager.LoadScene(scene);
		SceneManager.Frame();
	}

	/// Runs one command: click NAME [TEXT], wait SECONDS, enter [N ...], exit [N ...], hit,
	/// key Escape or show.
	public static void Run(string line)
	{
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		double seconds;
		KeyCode key;
		if (command == "click" && words.Length > 1)
			Click(line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries));
		else if (command == "wait" && words.Length == 2 && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			Wait(seconds);
		else if (command == "enter" || command == "exit")
			Zones(command == "enter" ? "OnTriggerEnter" : "OnTriggerExit", words);
		else if (command == "hit")
			Hit();
		else if (command == "key" && words.Length == 2 && Enum.TryParse(words[1], out key))
			SceneManager.Frame(null, key);
		else if (command == "show")
			Show();
		else if (command != "")
			Console.WriteLine("unknown command: " + line);
	}

	/// A UI button (click NAME [TEXT]): calls the public method on the active script that has it,
	/// within a frame.
	static void Click(string[] words)
	{
		string name = words[1], text = words.Length > 2 ? words[2].Trim() : null;
		foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>())
		{
			MethodInfo method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
			if (method != null)
			{
				SceneManager.Frame(() => method.Invoke(script, method.GetParameters().Length == 1 ? new object[] { text } : null));
				return;
			}
		}
		Console.WriteLine("no active script has " + name);
	}

	/// Runs frames of 1/60 s for that many seconds of real time.
	static void Wait(double seconds)
	{
		for (long i = (long)Math.Round(seconds * 60); i > 0; i--)
			SceneManager.Frame();
	}

	/// The car's body enters or leaves the parking zones named (0 to 3), all four when none is.
	static void Zones(string message, string[] words)
	{
		GameObject body = GameObject.FindWithTag("body");
		if (body == null)
		{
			Console.WriteLine("no car here");
			return;
		}
		SceneManager.Frame(() =>
		{
			for (int n = 0; n < 4; n++)
			{
				GameObject zone = GameObject.Find("zone" + n);
				if (zone != null && (words.Length == 1 || Array.IndexOf(words, n.ToString()) > 0))
					zone.SendMessage(message, body.GetComponent<Collider>());
			}
		});
	}

	/// The "PlayerAccident" obstacle collides with the player's car.
	static void Hit()
	{
		GameObject player = GameObject.FindWithTag("Player");
		GameObject obstacle = GameObject.FindWithTag("PlayerAccident");
		if (player == null || obstacle == null)
			Console.WriteLine("no car and obstacle here");
		else
			SceneManager.Frame(() => player.SendMessage("OnCollisionEnter", new Collision(obstacle)));
	}

	/// Prints the scene's name, then each active object indented under its parent.
	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (Transform t in Object.FindObjectsOfType<Transform>())
			if (t.parent == null)
				Show(t, "  ");
	}

	static void Show(Transform t, string indent)
	{
		if (!t.gameObject.activeSelf)
			return;
		string line = indent + t.gameObject.name;
		Text text = t.GetComponent<Text>();
		Image image = t.GetComponent<Image>();
		Light light = t.GetComponent<Light>();
		AudioSource audio = t.GetComponent<AudioSource>();
		if (text != null)
			line += " \"" + text.text + "\"" + (text.enabled ? "" : " off");
		if (image != null)
			line += " fill " + image.fillAmount.ToString(CultureInfo.InvariantCulture) + (image.enabled ? "" : " off");
		if (light != null)
			line += " intensity " + light.intensity.ToString("0.###", CultureInfo.InvariantCulture);
		if (audio != null && audio.isPlaying)
			line += " playing";
		Console.WriteLine(line);
		for (int i = 0; i < t.childCount; i++)
			Show(t.GetChild(i), indent + "  ");
	}
}
