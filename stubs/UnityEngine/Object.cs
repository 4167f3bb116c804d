// Stand-in for the Unity engine: Object, the base of scene objects and assets, with Unity's "destroyed equals null".
using System;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool m_bDestroyed;
		string m_szName = "";
		public virtual string name { get { return m_szName; } set { m_szName = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.m_bDestroyed; }
		public static bool operator ==(Object a, Object b) { bool an = !a, bn = !b; return an || bn ? an && bn : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object u ? this == u : o == null && !this; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }
		internal Object Copy() { return (Object)MemberwiseClone(); }

		public static void Destroy(Object obj) { Engine.QueueDestroy(obj); }
		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }
		public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object[] FindObjectsOfType(Type type)
		{
			return Engine.AllObjects().Where(g => g.activeInHierarchy)
				.SelectMany(g => type.IsInstanceOfType(g) ? new Object[] { g } : g.m_listComp.Where(type.IsInstanceOfType).ToArray<Object>()).ToArray();
		}
		public static Object Instantiate(Object original) { return Engine.Clone(original); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object o = Engine.Clone(original);
			Transform t = o is Component c ? c.transform : ((GameObject)o).transform;
			t.position = position;
			t.rotation = rotation;
			return o;
		}
	}
}
