// Stand-in for NGUI's helpers (NGUITools, BetterList, EventDelegate, UICamera, DownloadTexture).
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Imitates NGUI's helpers with short bodies: one-shot sound, inclusive random ranges, child
/// creation, parent lookup, a list wrapper, reflected method calls and fixed touch state.
/// </summary>
public static class NGUITools
{
	public static float soundVolume = 1f;
	static AudioSource s_source;

	public static AudioSource PlaySound(AudioClip clip, float volume, float pitch)
	{
		volume *= soundVolume;
		if (!clip || volume <= 0.01f) return null;
		if (!s_source) s_source = new GameObject("NGUI Sound").AddComponent<AudioSource>();
		// The pitch argument is ignored in this stub, unlike NGUI, which sets the source's pitch
		// before playing.
		s_source.PlayOneShot(clip, volume);
		return s_source;
	}

	// Both ends included.
	public static int RandomRange(int min, int max) { return min == max ? min : Random.Range(min, max + 1); }

	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)Object.Instantiate(prefab);
		Transform t = go.transform;
		// The child keeps the prefab's layer here, unlike NGUI, which gives it the parent's layer.
		t.parent = parent.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		return go;
	}

	public static void DestroyImmediate(Object obj) { if (obj) Object.DestroyImmediate(obj); }

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		for (Transform t = go ? go.transform : null; t != null; t = t.parent)
		{
			T comp = t.GetComponent<T>();
			if (comp != null) return comp;
		}
		return null;
	}
}

public class BetterList<T>
{
	List<T> m_list = new List<T>();
	public int size { get { return m_list.Count; } }
	public T this[int i] { get { return m_list[i]; } }
	public void Add(T item) { m_list.Add(item); }
	public bool Remove(T item) { return m_list.Remove(item); }
}

// Calls a method without arguments on one component.
public class EventDelegate
{
	MonoBehaviour m_target;
	string m_szMethod;

	public EventDelegate(MonoBehaviour target, string methodName) { m_target = target; m_szMethod = methodName; }

	public void Execute()
	{
		if (!m_target) return;
		MethodInfo mi = m_target.GetType().GetMethod(m_szMethod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
		if (mi != null) mi.Invoke(m_target, null);
	}

	public static void Execute(List<EventDelegate> list)
	{
		for (int i = 0; list != null && i < list.Count; i++) list[i].Execute();
	}
}

// Touch state: where the last touch hit; no pointer hovers over anything here.
public class UICamera : MonoBehaviour
{
	public static RaycastHit lastHit;

	public static bool IsHighlighted(GameObject go) { return false; }
}

// Holds the address of a picture to fetch; nothing is fetched or drawn here.
public class DownloadTexture : MonoBehaviour
{
	public string url;
}
