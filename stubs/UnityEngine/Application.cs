// Stand-in for the Unity engine: Application (scenes, paths, platform, quit) and Resources (files beside the program).
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static bool isPlaying { get { return true; } }
		public static RuntimePlatform platform { get { return OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer; } }
		public static string persistentDataPath { get { return Directory.CreateDirectory(Path.Combine(Directory.GetCurrentDirectory(), "persistent")).FullName; } }
		public static string dataPath { get { return persistentDataPath + "/Data"; } }
		public static void LoadLevel(int index) { Engine.s_iLoad = index; }
		public static AsyncOperation LoadLevelAsync(int index)
		{
			Engine.s_iLoad = index;
			return Engine.s_opLoad = new AsyncOperation();
		}
		public static void Quit() { Engine.QuitRequested = true; }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public static class Resources
	{
		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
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
		public byte[] bytes { get; }
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes).TrimStart((char)0xFEFF); } }
		public TextAsset(string text) : this(System.Text.Encoding.UTF8.GetBytes(text)) { }
		internal TextAsset(byte[] data) { bytes = data; }
	}
}
