/*
 * Adds and removes child items of a grid inside a scroll view and keeps the layout and scroll
 * position in step. Single changes go through AddItem and the DeleteItem methods. A batch rebuild
 * calls Begin, which clears all children and saves the panel's static-widget flag, then Add for
 * each item, then End, which lays out once, clamps scrolling and restores the saved flag. Begin
 * returns early when there are no children, so End then restores whatever flag was saved last.
 */
using UnityEngine;
using ILoveSoccer;

[RequireComponent(typeof(UIGrid))]
public class ILSGridExtention : MonoBehaviour
{
	UIGrid grid;
	UIPanel panel;
	UIScrollView draggablePanel;
	bool m_widgetsAreStatic;
	
	void Awake()
	{
		grid = GetComponent<UIGrid>();
		panel = NGUITools.FindInParents<UIPanel>(gameObject);
		draggablePanel = NGUITools.FindInParents<UIScrollView>(gameObject);
	}

	public GameObject AddItem(GameObject itemPrefab)
	{
		// The static-widget flag is turned off for the add, reposition and refresh, then set back
		// to its earlier value.
		bool state = panel.widgetsAreStatic;
		panel.widgetsAreStatic = false;

		GameObject go = NGUITools.AddChild(gameObject, itemPrefab);
		go.SetActive(true);

		grid.Reposition();
		panel.Refresh();

		panel.widgetsAreStatic = state;
		go.SetActive(true);
		return go;
	}

	public void DeleteFirstItem(int limitCount)
	{
		int nChildCount = transform.GetChildCount();
		if( nChildCount < limitCount ) return;

		// Removes the oldest children until limitCount - 1 remain. With 10 children and a limit of
		// 8, 3 are removed and 7 stay. With fewer than limitCount children it does nothing.
		int limitCheckCount = nChildCount - limitCount + 1;

		for( int i = 0; i < limitCheckCount; ++i )
		{
			// Index 0 is used on each pass because DestroyImmediate detaches the child at once and
			// the next one moves to the front.
			Transform Child = transform.GetChild( 0 );
			if( Child == null ) continue;
			GameObject ChildObject = Child.gameObject;
			if( ChildObject == null ) continue;
			ChildObject.name = "remove";
			ChildObject.SetActive( false );
			NGUITools.DestroyImmediate( ChildObject );
		}
		draggablePanel.RestrictWithinBounds (true);
	}

	public void DeleteItem( int index )
	{
		int nChildCount = transform.GetChildCount();
		// Indexes at or past the child count are ignored.
		if( nChildCount <= index ) return;

		Transform Child = transform.GetChild( index );
		if( Child == null ) return;
		GameObject ChildObject = Child.gameObject;
		if( ChildObject == null ) return;
		ChildObject.name = "remove";
		ChildObject.SetActive( false );
		NGUITools.DestroyImmediate( ChildObject );
		draggablePanel.RestrictWithinBounds (true);
	}

	public void DeleteItem( GameObject obj )
	{
		// Destroys the given object itself, whatever its parent, then clamps the scroll view.
		GameObject ChildObject = obj;
		ChildObject.name = "remove";
		ChildObject.SetActive( false );
		NGUITools.DestroyImmediate( ChildObject );
		draggablePanel.RestrictWithinBounds (true);
	}

	public void DeleteAllItem()
	{
		int nChildCount = transform.GetChildCount();
		if( nChildCount <= 0 ) return;

		bool state = panel.widgetsAreStatic;
		panel.widgetsAreStatic = false;


		// Walks from the last child down, so the indexes still to be visited are not shifted by
		// each immediate destroy.
		for( int i = nChildCount - 1; i >= 0; --i )
		{
			Transform Child = transform.GetChild( i );
			if( Child == null ) continue;
			GameObject ChildObject = Child.gameObject;
			if( ChildObject == null ) continue;
			ChildObject.name = "remove";
			ChildObject.SetActive( false );
			NGUITools.DestroyImmediate( ChildObject );
		}
		draggablePanel.RestrictWithinBounds (true);
		
		// After clearing, a SpringPanel on the panel, if there is one, has its target moved to the
		// origin.
		SpringPanel springPanel = panel.GetComponent<SpringPanel> ();
		if( springPanel )
		{
			Vector3 target = springPanel.target;
			target.Set( 0, 0, 0);
			springPanel.target = target;
		}

		panel.widgetsAreStatic = state;

	}
	public void Begin()
	{
		int nChildCount = transform.GetChildCount();
		if( nChildCount <= 0 ) return;

		// Kept in a field because End restores it, so Begin and End must be paired around the Add
		// calls.
		m_widgetsAreStatic = panel.widgetsAreStatic;
		panel.widgetsAreStatic = false;
		
		
		for( int i = nChildCount - 1; i >= 0; --i )
		{
			Transform Child = transform.GetChild( i );
			if( Child == null ) continue;
			GameObject ChildObject = Child.gameObject;
			if( ChildObject == null ) continue;
			ChildObject.name = "remove";
			ChildObject.SetActive( false );
			NGUITools.DestroyImmediate( ChildObject );
		}
		
	}

	public GameObject Add(GameObject itemPrefab)
	{
		// Unlike AddItem, this does no layout; End does it once for the whole batch.
		GameObject go = NGUITools.AddChild(gameObject, itemPrefab);
		go.SetActive(true);
		go.SetActive(true);
		return go;
	}

	public void End()
	{
		grid.Reposition();
		panel.Refresh();
		draggablePanel.RestrictWithinBounds (true);

		SpringPanel springPanel = panel.GetComponent<SpringPanel> ();
		if( springPanel )
		{
			Vector3 target = springPanel.target;
			target.Set( 0, 0, 0);
			springPanel.target = target;
		}

		panel.widgetsAreStatic = m_widgetsAreStatic;
	}
}
