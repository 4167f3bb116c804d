// Stand-in for the Unity engine: Time, Input, Screen, Debug, attributes, and the components and assets that only hold state.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
	public static class Time
	{
		static readonly Stopwatch s_watch = Stopwatch.StartNew();
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float timeScale { get; set; } = 1;
		public static float realtimeSinceStartup { get { return (float)s_watch.Elapsed.TotalSeconds; } }
	}

	public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Menu = 319 }

	public static class Input
	{
		public static bool GetKeyUp(KeyCode key) { return Engine.s_setKey.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return Engine.s_setKey.Contains(key); }
		public static bool GetKey(KeyCode key) { return false; }
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Debug
	{
		public static bool isDebugBuild { get { return true; } }
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
		public static void LogException(Exception exception) { Console.Error.WriteLine("Exception: " + exception); }
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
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

	public abstract class Collider : Component { public bool enabled = true; }
	public class BoxCollider : Collider { }
	public struct RaycastHit { public Vector3 point; }

	public abstract class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}
	public class MeshRenderer : Renderer { }
	public class Material : Object { public Color color = Color.white; }
	public class Texture : Object { public int width, height; }
	public class Texture2D : Texture
	{
		internal Texture2D() { }
		public Texture2D(int w, int h) { width = w; height = h; }
	}
	public class Font : Object { public string[] fontNames = new string[0]; }
	public class TextMesh : Component { public string text = ""; public Font font; public Color color = Color.white; }
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		public bool loop;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}
}
