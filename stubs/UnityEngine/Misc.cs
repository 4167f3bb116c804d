// Stand-in for the Unity engine: Time, Input, Screen, Debug, attributes, and the components and assets that only hold state.
using System;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Menu = 319 }

	public static class Input
	{
		public static bool GetKeyUp(KeyCode key) { return Engine.s_setKey.Contains(key); }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 here, whereas Unity reports the real screen or window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Debug
	{
		/// <summary>
		/// Always true in this stub. Unity gives true only in the editor and in development builds.
		/// </summary>
		public static bool isDebugBuild { get { return true; } }
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
		public static void LogException(Exception exception) { Console.Error.WriteLine("Exception: " + exception); }
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal Type m_type;
		public RequireComponent(Type requiredComponent) { m_type = requiredComponent; }
	}
	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

	public class Camera : Behaviour
	{
		public Color backgroundColor;
		public float fieldOfView = 60, orthographicSize = 5;
	}

	public class BoxCollider : Component { public bool enabled = true; }
	public struct RaycastHit { public Vector3 point; }

	public class MeshRenderer : Component { public Material material; }
	public class Material : Object { }
	public class Font : Object { public string[] fontNames = new string[0]; }
	public class TextMesh : Component { }
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool loop;
		// No clip is given here, so nothing ever plays.
		public bool isPlaying { get { return false; } }
		public void Play() { }
		public void Stop() { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}
}
