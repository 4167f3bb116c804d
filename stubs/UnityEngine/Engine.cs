// Stand-in for the Unity engine: the player loop and object bookkeeping, plus the host API (Engine) that the start and tests drive.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal static readonly List<GameObject> s_listRoots = new List<GameObject>();
		static readonly Dictionary<int, Action> s_mapScene = new Dictionary<int, Action>();
		static readonly List<Object> s_listDestroy = new List<Object>();
		static readonly Dictionary<(Type, string), MethodInfo> s_mapMessage = new Dictionary<(Type, string), MethodInfo>();
		static readonly List<Type> s_listFilling = new List<Type>();
		internal static readonly HashSet<KeyCode> s_setKey = new HashSet<KeyCode>(), s_setKeyNext = new HashSet<KeyCode>();
		internal static int s_iWeb, s_iLoad = -1;
		internal static AsyncOperation s_opLoad;

		// Host API.
		public static bool QuitRequested { get; internal set; }
		public static int WebRequestsInFlight { get { return s_iWeb; } }
		public static IEnumerable<GameObject> Roots { get { return s_listRoots.ToArray(); } }
		public static void RegisterScene(int index, Action build) { s_mapScene[index] = build; }
		public static void KeyUp(KeyCode key) { s_setKeyNext.Add(key); }
		public static void Step(float deltaTime)
		{
			Time.frameCount++;
			Time.deltaTime = deltaTime;
			Time.time += Time.deltaTime;
			s_setKey.UnionWith(s_setKeyNext);
			s_setKeyNext.Clear();
			List<Component> list = new List<Component>();
			foreach (GameObject g in AllObjects()) if (g.activeInHierarchy) list.AddRange(g.m_listComp.Where(c => c is Behaviour b && b.enabled && c.m_bAwoken));
			foreach (Component c in list) if (!c.m_bStarted && Live(c)) { c.m_bStarted = true; Message(c, "Start"); }
			// Only Start, Update and LateUpdate are sent each frame; Unity's loop also sends
			// FixedUpdate and OnGUI, which never run here.
			foreach (Component c in list) if (Live(c)) Message(c, "Update");
			Coroutine.Tick();
			foreach (Component c in list) if (Live(c)) Message(c, "LateUpdate");
			foreach (Object o in s_listDestroy.ToArray()) DestroyNow(o);
			s_listDestroy.Clear();
			s_setKey.Clear();
			if (s_iLoad >= 0) Load();
		}
		// Destroys every object and coroutine and sets the clock back to 0; scene registrations are kept.
		public static void Reset()
		{
			foreach (GameObject g in s_listRoots.ToArray()) DestroyNow(g);
			Coroutine.s_list.Clear();
			s_listDestroy.Clear();
			s_setKey.Clear();
			s_setKeyNext.Clear();
			s_iLoad = -1;
			s_opLoad = null;
			Application.loadedLevel = 0;
			Time.time = Time.deltaTime = 0;
			Time.frameCount = 0;
			QuitRequested = false;
		}

		static bool Live(Component c) { return c && ((Behaviour)c).enabled && c.m_go.activeInHierarchy; }

		static void Load()
		{
			int n = s_iLoad;
			s_iLoad = -1;
			foreach (GameObject g in s_listRoots.ToArray()) DestroyNow(g);
			Application.loadedLevel = n;
			if (s_mapScene.TryGetValue(n, out Action build)) build(); else Debug.LogError("Scene " + n + " is not registered");
			if (s_opLoad != null) { s_opLoad.isDone = true; s_opLoad.progress = 1; s_opLoad = null; }
		}

		internal static List<GameObject> AllObjects()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject g in s_listRoots.ToArray()) Walk(g, list.Add);
			return list;
		}
		internal static void Walk(GameObject g, Action<GameObject> a)
		{
			a(g);
			foreach (Transform t in g.transform.m_listChild.ToArray()) Walk(t.m_go, a);
		}
		internal static GameObject Find(string path)
		{
			string[] seg = path.Trim('/').Split('/');
			return AllObjects().FirstOrDefault(g =>
			{
				if (!g.activeInHierarchy) return false;
				Transform t = g.transform;
				for (int i = seg.Length - 1; i >= 0; i--, t = t.m_parent) if (t == null || t.name != seg[i]) return false;
				return !path.StartsWith("/") || t == null;
			});
		}

		// Messages: Unity finds them by name on the script's class, private or public, anywhere in its hierarchy.
		internal static void Message(Component c, string name)
		{
			Type type = c.GetType();
			if (!s_mapMessage.TryGetValue((type, name), out MethodInfo m))
			{
				for (Type t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethod(name, Declared, null, Type.EmptyTypes, null);
				s_mapMessage[(type, name)] = m;
			}
			// Any message that returns an IEnumerator is started as a coroutine here, Update
			// included; Unity allows this for Start but reports a script error for an Update that
			// is a coroutine.
			if (m != null && Invoke(c, m, null) is IEnumerator e) ((MonoBehaviour)c).StartCoroutine(e);
		}
		internal static object Invoke(object target, MethodInfo m, object[] args)
		{
			try { return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null); }
			catch (Exception x) { Debug.LogException(x); return null; }
		}
		internal static MethodInfo FindMethod(Type type, string name, object arg)
		{
			MethodInfo best = null;
			for (Type t = type; t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(Declared).Where(m => m.Name == name))
				{
					ParameterInfo[] ps = m.GetParameters();
					bool one = ps.Length == 1 && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg));
					if (arg == null ? ps.Length == 0 : one) return m;
					if (best == null && (ps.Length == 0 || one)) best = m;
				}
			return best;
		}
		internal static bool Send(GameObject g, string name, object arg)
		{
			bool b = false;
			if (!g.activeInHierarchy) return false;
			foreach (Component c in g.m_listComp.ToArray())
			{
				MethodInfo m = c is MonoBehaviour ? FindMethod(c.GetType(), name, arg) : null;
				if (m == null) continue;
				b = true;
				Invoke(c, m, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			return b;
		}

		internal static Component AddComponent(GameObject g, Type type)
		{
			if (type == typeof(Transform)) return g.transform;
			foreach (RequireComponent a in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!g.GetComponent(a.m_type)) AddComponent(g, a.m_type);
			Component c = (Component)Activator.CreateInstance(type, true);
			c.m_go = g;
			g.m_listComp.Add(c);
			Fill(c);
			if (g.activeInHierarchy) Wake(c);
			return c;
		}
		static void Wake(Component c)
		{
			if (!c.m_bAwoken) { c.m_bAwoken = true; Message(c, "Awake"); }
			if (c is Behaviour && Live(c)) Message(c, "OnEnable");
		}
		// Called when g's activeInHierarchy has changed to 'on'.
		internal static void Activate(GameObject g, bool on)
		{
			foreach (Component c in g.m_listComp.ToArray())
				if (on) Wake(c);
				else if (c is Behaviour b)
				{
					if (b.enabled && c.m_bAwoken) Message(c, "OnDisable");
					(c as MonoBehaviour)?.StopAllCoroutines();
				}
			foreach (Transform t in g.transform.m_listChild.ToArray()) if (t.m_go.m_bActive && t.m_go.activeInHierarchy == on) Activate(t.m_go, on);
		}

		static bool IsGame(Type t) { return t.Assembly != typeof(Engine).Assembly && t.Assembly != typeof(object).Assembly; }
		static bool IsSingleton(Type t) { for (; t != null; t = t.BaseType) if (t.IsGenericType && t.Name.StartsWith("ILSSingleton")) return true; return false; }
		static IEnumerable<FieldInfo> Serialized(Type type, Func<Type, bool> own)
		{
			List<FieldInfo> list = new List<FieldInfo>();
			for (Type t = type; t != null && own(t); t = t.BaseType)
				list.InsertRange(0, t.GetFields(Declared).Where(f => !f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsInitOnly
					&& (f.IsPublic || f.IsDefined(typeof(SerializeField)) || !IsGame(t))));
			return list;
		}
		// What the scene would have given a game script: a child object for each unset object field, empty arrays, lists and strings.
		static void Fill(Component c)
		{
			Type type = c.GetType();
			if (!IsGame(type)) return;
			s_listFilling.Add(type);
			foreach (FieldInfo f in Serialized(type, IsGame))
			{
				Type ft = f.FieldType;
				if (f.GetValue(c) != null) continue;
				if (ft == typeof(string)) f.SetValue(c, "");
				else if (ft.IsArray) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), new int[ft.GetArrayRank()]));
				else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(ft));
				else if (ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract && !IsSingleton(ft) && !s_listFilling.Contains(ft))
				{
					// Unity leaves an unassigned reference null; here it becomes a new child
					// object named after the field, so a null check on it finds it set.
					GameObject go = new GameObject(f.Name);
					go.transform.SetParent(c.transform, false);
					f.SetValue(c, ft == typeof(GameObject) ? go : go.AddComponent(ft));
				}
			}
			s_listFilling.Remove(type);
		}

		internal static Object Clone(Object o)
		{
			GameObject src = o as GameObject ?? (o as Component)?.m_go;
			if (src == null) return o.Copy();
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject dst = CloneTree(src, map);
			dst.name = src.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> p in map)
			{
				if (!(p.Key is Component c) || c is Transform) continue;
				if (c is Behaviour b) ((Behaviour)p.Value).m_bEnabled = b.m_bEnabled;
				foreach (FieldInfo f in Serialized(c.GetType(), t => t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component)))
					f.SetValue(p.Value, Remap(f.GetValue(c), map));
			}
			if (dst.activeInHierarchy) Activate(dst, true);
			return map[o];
		}
		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(src.name) { m_bActive = src.m_bActive };
			map[src] = g;
			Transform st = src.transform, t = g.transform;
			map[st] = t;
			t.localPosition = st.localPosition;
			t.localRotation = st.localRotation;
			t.localScale = st.localScale;
			foreach (Component c in src.m_listComp.Skip(1))
			{
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.m_go = g;
				g.m_listComp.Add(n);
				map[c] = n;
			}
			foreach (Transform ch in st.m_listChild)
			{
				GameObject cg = CloneTree(ch.m_go, map);
				s_listRoots.Remove(cg);
				cg.transform.m_parent = t;
				t.m_listChild.Add(cg.transform);
			}
			return g;
		}
		static object Remap(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
			if (v is Array a)
			{
				Array n = (Array)a.Clone();
				for (int i = 0; i < n.Length; i++) n.SetValue(Remap(n.GetValue(i), map), i);
				return n;
			}
			if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				IList n = (IList)Activator.CreateInstance(v.GetType());
				foreach (object x in l) n.Add(Remap(x, map));
				return n;
			}
			return v;
		}

		internal static void QueueDestroy(Object o) { if (o && !s_listDestroy.Contains(o)) s_listDestroy.Add(o); }
		internal static void DestroyNow(Object o)
		{
			// A Transform given here matches neither branch below and is left as it is, with no
			// message, whereas Unity logs an error when asked to destroy a Transform.
			if (!o) return;
			if (o is GameObject g)
			{
				if (g.activeInHierarchy) Activate(g, false);
				Walk(g, x => { foreach (Component c in x.m_listComp.ToArray()) if (c.m_bAwoken) Message(c, "OnDestroy"); });
				Walk(g, x => { x.m_bDestroyed = true; foreach (Component c in x.m_listComp) c.m_bDestroyed = true; });
				if (g.transform.m_parent != null) g.transform.m_parent.m_listChild.Remove(g.transform); else s_listRoots.Remove(g);
			}
			else if (o is Component c && !(c is Transform))
			{
				if (c.m_go.activeInHierarchy && c.m_bAwoken && (!(c is Behaviour b) || b.enabled)) Message(c, "OnDisable");
				if (c is MonoBehaviour mb) mb.StopAllCoroutines();
				if (c.m_bAwoken) Message(c, "OnDestroy");
				c.m_go.m_listComp.Remove(c);
				c.m_bDestroyed = true;
			}
			else if (!(o is Component)) o.m_bDestroyed = true;
		}
	}
}
