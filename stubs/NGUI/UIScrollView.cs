// Stand-in for NGUI's scrolling and layout (UIScrollView, UIDragScrollView, SpringPanel, UIGrid): positions and scroll amounts are held, nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public UIScrollBar horizontalScrollBar;
	public UIScrollBar verticalScrollBar;

	// The bars follow the drag amount (NGUI updates them by the next frame when not asked at once).
	public void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		if (horizontalScrollBar) horizontalScrollBar.value = x;
		if (verticalScrollBar) verticalScrollBar.value = y;
	}

	// Without drawn bounds the content never lies outside them, so nothing moves.
	public bool RestrictWithinBounds(bool instant) { return false; }
}

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;
}

public class SpringPanel : MonoBehaviour
{
	public Vector3 target;
}

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	// Items per row, 0 for a single row.
	public int maxPerLine;

	// Lays the active children out row by row.
	public void Reposition()
	{
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform t = transform.GetChild(i);
			if (t.gameObject.activeSelf) list.Add(t);
		}
		for (int i = 0; i < list.Count; i++)
		{
			int x = maxPerLine > 0 ? i % maxPerLine : i, y = maxPerLine > 0 ? i / maxPerLine : 0;
			list[i].localPosition = new Vector3(cellWidth * x, -cellHeight * y, list[i].localPosition.z);
		}
	}
}
