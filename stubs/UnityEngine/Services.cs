// Stand-in for the Unity engine: the player's saved data, assets, the application and the social
// platform, and the namespaces that the scripts import without using.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	// Kept in memory and, when the environment variable PLAYERPREFS names a file, in that file,
	// one key=value a line, as on the phone between starts of the game.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> keys;

		static string File => Environment.GetEnvironmentVariable("PLAYERPREFS");

		static Dictionary<string, int> Keys
		{
			get
			{
				if (keys == null)
				{
					keys = new Dictionary<string, int>();
					if (!string.IsNullOrEmpty(File) && System.IO.File.Exists(File))
						foreach (string line in System.IO.File.ReadAllLines(File))
						{
							int split = line.LastIndexOf('=');
							keys[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
						}
				}
				return keys;
			}
		}

		public static int GetInt(string key)
		{
			Keys.TryGetValue(key, out int value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			Keys[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Keys.Clear();
			Save();
		}

		static void Save()
		{
			if (!string.IsNullOrEmpty(File))
				System.IO.File.WriteAllLines(File, keys.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	// There is no art: every asset is a blank placeholder named after its path.
	public static class Resources
	{
		public static Object Load(string path)
		{
			return Load(path, typeof(Texture));
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			Object asset = (Object)Activator.CreateInstance(systemTypeInstance);
			asset.name = path;
			return asset;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}

		public static void Quit()
		{
			Console.WriteLine("quit");
			Engine.Quitting = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open: " + url);
		}
	}

	public static class Social
	{
		public static ISocialPlatform Active { get; set; }

		public static ILocalUser localUser => Active.localUser;

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Active.ReportProgress(achievementID, progress, callback);
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Active.ReportScore(score, board, callback);
		}

		public static void ShowAchievementsUI()
		{
			Active.ShowAchievementsUI();
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }

		void ReportProgress(string achievementID, double progress, Action<bool> callback);

		void ReportScore(long score, string board, Action<bool> callback);

		void ShowAchievementsUI();
	}

	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine.SceneManagement { }

namespace UnityEngine.Networking { }

namespace UnityEngine.Networking.NetworkSystem { }

namespace UnityEngine.Networking.Match { }
