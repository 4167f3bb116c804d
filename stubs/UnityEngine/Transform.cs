// Stand-in for the Unity engine: Transform, the parent/child tree with plain position, rotation and scale values.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform m_parent;
		internal readonly List<Transform> m_listChild = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return m_parent; } set { SetParent(value, true); } }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 pos = position;
			Quaternion rot = rotation;
			bool was = m_go.activeInHierarchy;
			if (m_parent != null) m_parent.m_listChild.Remove(this); else Engine.s_listRoots.Remove(m_go);
			m_parent = p;
			if (p != null) p.m_listChild.Add(this); else Engine.s_listRoots.Add(m_go);
			if (worldPositionStays) { position = pos; rotation = rot; }
			if (was != m_go.activeInHierarchy) Engine.Activate(m_go, !was);
		}
		public Vector3 position
		{
			// The world position here is just the parent's position plus localPosition. Unity also
			// applies the parent's rotation and scale.
			get { return m_parent == null ? localPosition : m_parent.position + localPosition; }
			set { localPosition = m_parent == null ? value : value - m_parent.position; }
		}
		public Quaternion rotation
		{
			get { return m_parent == null ? localRotation : m_parent.rotation * localRotation; }
			set { localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
		}
		// The angles of localRotation in Quaternion.Euler's order (z, then x, then y).
		public Vector3 localEulerAngles
		{
			get
			{
				Quaternion q = localRotation;
				float x = (float)System.Math.Asin(Mathf.Clamp(2 * (q.w * q.x - q.y * q.z), -1, 1));
				float y = (float)System.Math.Atan2(2 * (q.w * q.y + q.x * q.z), 1 - 2 * (q.x * q.x + q.y * q.y));
				float z = (float)System.Math.Atan2(2 * (q.w * q.z + q.x * q.y), 1 - 2 * (q.x * q.x + q.z * q.z));
				return new Vector3(x, y, z) * Mathf.Rad2Deg;
			}
		}
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
		public void Rotate(Vector3 axis, float angle) { localRotation = localRotation * Quaternion.AngleAxis(angle, axis); }
		public int childCount { get { return m_listChild.Count; } }
		public int GetChildCount() { return m_listChild.Count; }
		public Transform GetChild(int index) { return m_listChild[index]; }
		public IEnumerator GetEnumerator() { return new List<Transform>(m_listChild).GetEnumerator(); }
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string s in name.Split('/'))
			{
				t = t.m_listChild.Find(c => c.name == s);
				if (t == null) return null;
			}
			return t;
		}
	}
}
