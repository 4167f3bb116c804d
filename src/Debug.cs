/*
 * Stands in for UnityEngine.Debug under the name Debug, with logging, line-drawing and assert
 * methods whose bodies are empty, so calls to them produce no output. Only isDebugBuild does real
 * work, forwarding to Unity's flag.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Object = UnityEngine.Object;
using Color = UnityEngine.Color;

public static class Debug
{
	static public bool isDebugBuild {
		get {
			return UnityEngine.Debug.isDebugBuild;
		}
	}
	/// <summary>
	/// The Conditional attribute makes the compiler drop each call site unless ENABLE_D_C_LOG is
	/// defined where the caller is compiled; even when it is defined, the empty body does nothing.
	/// </summary>
	[Conditional("ENABLE_D_C_LOG")]
	static public void Log(object message)
	{
	}
	[Conditional("ENABLE_D_C_LOG")]
	static public void Log(object message, Object context)
	{
	}
	[Conditional("ENABLE_D_C_LOG")]
	static public void LogError(object message)
	{
	}

	/// <summary>
	/// Unlike the other methods, this overload has no Conditional attribute, so its calls stay
	/// compiled in and run the empty body.
	/// </summary>
	static public void LogError(object message, Object context)
	{
	}
	[Conditional("ENABLE_D_C_LOG")]
	static public void LogWarning(object message)
	{
	}
	[Conditional("ENABLE_D_C_LOG")]
	static public void LogWarning(object message, Object context)
	{
	}
	[Conditional("ENABLE_D_C_LOG")]
	static public void DrawLine(UnityEngine.Vector3 start, UnityEngine.Vector3 end, Color color = default(Color), float duration = 0f, bool depthTest = true) {
	}
	[Conditional("ENABLE_D_C_LOG")]
	static public void DrawRay(UnityEngine.Vector3 start, UnityEngine.Vector3 dir, Color color = default(Color), float duration = 0f, bool depthTest = true) {
	}
	[Conditional("ENABLE_D_C_LOG")]
	static public void Assert(bool condition) {
	}
	[Conditional("ENABLE_D_C_LOG")]
	static public void DebugLogCutMaxString(object obj, int nType)
	{
	}
}
