// The host's part of Unity: starts the game in its first scene, runs frames of 1/60 s and answers
// the commands read from standard input, one a line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	public static void Main()
	{
		Start();
		string line;
		while (!Engine.Quitting && (line = Console.ReadLine()) != null)
			try
			{
				Do(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
	}

	public static void Start()
	{
		Engine.Reset();
		Engine.BuildScene = Scenes.Build;
		Engine.LoadScene("Splash");
	}

	public static void Do(string line)
	{
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0)
			return;
		try
		{
			switch (word[0])
			{
				case "press":
					Press(word[1], word.Length > 2 ? int.Parse(word[2]) : null);
					break;
				case "send":
					Active(word[1]).SendMessage(word[2], word.Length > 3 ? int.Parse(word[3]) : null);
					break;
				case "touch":
					Engine.Touch(Active(word[1]), Active(word[2]));
					break;
				case "wait":
					Wait(float.Parse(word[1], CultureInfo.InvariantCulture));
					break;
				case "show":
					Show();
					break;
				case "quit":
					Engine.Quitting = true;
					break;
				default:
					throw new ArgumentException("unknown command " + word[0]);
			}
		}
		finally
		{
			Engine.EndOfFrame();
		}
	}

	public static void Wait(float seconds)
	{
		for (int frame = (int)Math.Round(seconds * 60); frame > 0 && !Engine.Quitting; frame--)
			Engine.Frame(1f / 60);
	}

	// A button: the first active script with a public method of that name.
	static void Press(string method, int? value)
	{
		MonoBehaviour script = Engine.Objects.SelectMany(go => go.GetComponents<MonoBehaviour>())
			.FirstOrDefault(s => s.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance) != null);
		if (script == null)
			throw new ArgumentException("no active script has " + method);
		Engine.Call(script, method, value);
	}

	static GameObject Active(string name)
	{
		return GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);
	}

	// What the screen shows: the texts and the sprites of the active objects.
	static void Show()
	{
		Console.WriteLine(Application.loadedLevelName);
		foreach (GameObject go in Engine.Objects)
			foreach (Component component in go.GetComponents<Component>())
			{
				string shown = component switch
				{
					Text text when text.color.a > 0 => text.text,
					TextMesh mesh when mesh.color.a > 0 => mesh.text,
					Image image when image.color.a > 0 && image.sprite != null => "[" + image.sprite.name + "]",
					SpriteRenderer renderer when renderer.sprite != null => "[" + renderer.sprite.name + "]",
					_ => null
				};
				if (!string.IsNullOrEmpty(shown))
					Console.WriteLine(go.name + ": " + shown);
			}
	}
}
