// Stand-in for the Unity engine: Application (scenes, paths, platform, quit) and Resources (files beside the program).
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXPlayer = 1, WindowsPlayer = 2, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static RuntimePlatform platform { get { return OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer; } }
		/// <summary>
		/// A folder named persistent under the working directory, created on each read; Unity gives
		/// a per-user, per-platform folder instead.
		/// </summary>
		public static string persistentDataPath { get { return Directory.CreateDirectory(Path.Combine(Directory.GetCurrentDirectory(), "persistent")).FullName; } }
		public static string dataPath { get { return persistentDataPath + "/Data"; } }
		public static void LoadLevel(int index) { Engine.s_iLoad = index; }
		public static AsyncOperation LoadLevelAsync(int index)
		{
			Engine.s_iLoad = index;
			return Engine.s_opLoad = new AsyncOperation();
		}
		public static void Quit() { Engine.QuitRequested = true; }
		/// <summary>
		/// Only logs the address; Unity opens it in the system browser.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			if (file == null) return null;
			if (systemTypeInstance.IsAssignableFrom(typeof(TextAsset))) return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
			return typeof(Component).IsAssignableFrom(systemTypeInstance) || systemTypeInstance.IsAbstract ? null : (Object)Activator.CreateInstance(systemTypeInstance, true);
		}
	}

	public class TextAsset : Object
	{
		public string text { get; }
		internal TextAsset(byte[] data) { text = System.Text.Encoding.UTF8.GetString(data).TrimStart((char)0xFEFF); }
	}
}
