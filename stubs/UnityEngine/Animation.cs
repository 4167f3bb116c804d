// Stand-in for the Unity engine: Animation, Animator and animation curves; nothing is drawn.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// A clip holds only the curves that the scene gave it: a path under the animation's object, a property, a curve.
	public class AnimationClip : Object
	{
		internal readonly List<(string, string, AnimationCurve)> m_listCurve = new List<(string, string, AnimationCurve)>();
		public void SetCurve(string relativePath, System.Type type, string propertyName, AnimationCurve curve) { m_listCurve.Add((relativePath, propertyName, curve)); }
	}

	public class AnimationState
	{
		public AnimationClip clip;
		public int layer;
	}

	// An animation has no states; Play runs its default clip through at once, leaving each object as the clip's end sets it
	// active (m_IsActive), and returns false without a clip.
	public class Animation : Behaviour, IEnumerable
	{
		public AnimationClip clip;
		public IEnumerator GetEnumerator() { yield break; }
		public bool Play()
		{
			foreach (var (path, property, curve) in clip == null ? new List<(string, string, AnimationCurve)>() : clip.m_listCurve)
				if (property == "m_IsActive" && transform.Find(path) != null)
					transform.Find(path).gameObject.SetActive(curve.keys[curve.keys.Length - 1].value > 0.5f);
			return clip != null;
		}
		public bool Play(string animation) { return false; }
		public void CrossFade(string animation) { }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> m_mapParam = new Dictionary<string, object>();
		T Get<T>(string name) { return m_mapParam.TryGetValue(name, out object v) ? (T)v : default(T); }
		public bool GetBool(string name) { return Get<bool>(name); }
		public float GetFloat(string name) { return Get<float>(name); }
		public void SetBool(string name, bool value) { m_mapParam[name] = value; }
		public void SetFloat(string name, float value) { m_mapParam[name] = value; }
		public void SetInteger(string name, int value) { m_mapParam[name] = value; }
		public void SetTrigger(string name) { m_mapParam[name] = true; }
		public void ResetTrigger(string name) { m_mapParam[name] = false; }
		public void SetLookAtPosition(Vector3 lookAtPosition) { }
		public void SetLookAtWeight(float weight) { }
	}

	public struct Keyframe
	{
		public float time, value, inTangent, outTangent;
		public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
	}

	public class AnimationCurve
	{
		public Keyframe[] keys;
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys.OrderBy(k => k.time).ToArray(); }
		// Cubic Hermite between neighbouring keys, as Unity evaluates a curve; clamped outside.
		public float Evaluate(float time)
		{
			if (keys.Length == 0) return 0;
			if (time <= keys[0].time) return keys[0].value;
			int i = 1;
			while (i < keys.Length && keys[i].time < time) i++;
			if (i == keys.Length) return keys[i - 1].value;
			Keyframe a = keys[i - 1], b = keys[i];
			float dt = b.time - a.time, t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
			return (2 * t3 - 3 * t2 + 1) * a.value + (t3 - 2 * t2 + t) * dt * a.outTangent + (-2 * t3 + 3 * t2) * b.value + (t3 - t2) * dt * b.inTangent;
		}
	}
}
