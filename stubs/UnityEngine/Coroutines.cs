// Stand-in for the Unity engine: coroutines and what they can wait on.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class WaitForSeconds
	{
		internal float m_fSeconds;
		public WaitForSeconds(float seconds) { m_fSeconds = seconds; }
	}

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}

	public sealed class Coroutine
	{
		internal static readonly List<Coroutine> s_list = new List<Coroutine>();
		internal MonoBehaviour m_owner;
		internal string m_szName;
		internal IEnumerator m_root;
		readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
		object m_wait;
		float m_fUntil;
		int m_iFrame;
		bool m_bDone;

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { m_owner = owner, m_szName = name, m_root = routine };
			c.m_stack.Push(routine);
			s_list.Add(c);
			c.Run();
			return c;
		}
		internal static void Stop(MonoBehaviour owner, Func<Coroutine, bool> match)
		{
			foreach (Coroutine c in s_list.ToArray()) if (c.m_owner == (object)owner && match(c)) c.End();
		}
		internal static void Tick()
		{
			foreach (Coroutine c in s_list.ToArray())
				if (!c.m_owner) c.End();
				else if (!c.m_bDone && Time.frameCount > c.m_iFrame && c.Ready()) c.Run();
		}
		void End() { m_bDone = true; s_list.Remove(this); }
		bool Ready()
		{
			switch (m_wait)
			{
				case WaitForSeconds w: return Time.time >= m_fUntil;
				case WWW w: return w.isDone;
				case Coroutine c: return c.m_bDone;
				case AsyncOperation a: return a.isDone;
				default: return true;
			}
		}
		void Run()
		{
			while (!m_bDone)
			{
				IEnumerator e = m_stack.Peek();
				bool more = false;
				try { more = e.MoveNext(); }
				catch (Exception x) { Debug.LogException(x); End(); }
				if (m_bDone) return;
				if (!more)
				{
					m_stack.Pop();
					if (m_stack.Count > 0) continue;
					End();
					foreach (Coroutine c in s_list.ToArray()) if (c.m_wait == this) c.Run();
					return;
				}
				if (e.Current is IEnumerator sub) { m_stack.Push(sub); continue; }
				m_wait = e.Current;
				m_iFrame = Time.frameCount;
				if (m_wait is WaitForSeconds ws) m_fUntil = Time.time + ws.m_fSeconds;
				return;
			}
		}
	}
}
