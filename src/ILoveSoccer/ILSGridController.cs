/*
 * Repositions NGUI grids and queues scroll positions that are applied on the singleton's next
 * Update. ArrangeGrid repositions the grid, resets the parent scroll view's local position, and
 * adds a pending entry to a static list. Update applies each pending entry with SetDragAmount and
 * then clears the list. The constructor creates that list, so queuing needs an instance to exist.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ILoveSoccer
{
	public class ILSGridController : ILSSingleton< ILSGridController >
	{
		private struct sGrid
		{
			public UIScrollView drag;
			public float x, y;
			
			public void Set(UIScrollView kDrag, float fX, float fY)
			{
				x = fX;
				y = fY;
				drag = kDrag;
			}
		}
		
		static List<sGrid> m_listGrid;
		
		ILSGridController()
		{
			ILSGridController.m_listGrid = new List<sGrid>();
		}
		
		void Update()
		{
			if(ILSGridController.m_listGrid.Count == 0)
				return;
			
			for(int i = 0; i < ILSGridController.m_listGrid.Count; ++i) 
			{
				ILSGridController.m_listGrid[i].drag.SetDragAmount(ILSGridController.m_listGrid[i].x, ILSGridController.m_listGrid[i].y, false);
			}
			
			ILSGridController.m_listGrid.Clear();
		}
		
		public static UIScrollView	GetDraggablePanel(UIGrid grid)
		{
			Transform parentTrans = grid.transform.parent;
			
			if (parentTrans != null)
			{
				UIScrollView drag = parentTrans.GetComponent< UIScrollView >();
				return drag;
			}
			
			return null;
		}
		
		public static void Reposition(UIGrid grid)
		{
			UIPanel panel = grid.transform.parent.GetComponent<UIPanel>();
			
			if(panel != null)
			{
				// widgetsAreStatic is cleared temporarily so that Refresh picks up the moved
				// widgets, then the saved value is restored.
				bool b1 = panel.widgetsAreStatic;
				
				panel.widgetsAreStatic = false;
				grid.Reposition();
				panel.Refresh();
				
				panel.widgetsAreStatic = b1;
			}
			else
				grid.Reposition();
		}
		
		public static bool LockPanel(Transform trans)
		{
			// This splits Reposition's save, clear, refresh and restore around caller code: pass
			// LockPanel's result to UnlockPanel. A parent without a UIPanel throws a null
			// reference here.
			UIPanel panel = trans.parent.GetComponent< UIPanel >();
			bool b1 = panel.widgetsAreStatic;
			
			panel.widgetsAreStatic = false;
			
			return b1;
		}
		
		public static void UnlockPanel(Transform trans, bool widgetAreStatic)
		{
			UIPanel panel = trans.parent.GetComponent< UIPanel >();
			panel.Refresh();
			panel.widgetsAreStatic = widgetAreStatic;
		}
		
		/// <summary>
		/// Arranges the grid.
		/// </summary>
		/// <param name='grid'>
		/// Grid.
		/// </param>
		/// <param name='bInitPos'>
		/// B init position.
		/// </param> 
		public static void ArrangeGrid(UIGrid grid, bool bInitPos = true)
		{
			if(grid == null)
				return;
			
			// 먼저 그리드를 배치되게 해주고.
			Reposition(grid);
			
			// 해당 그리드에 스크롤 뷰가 붙어 있다면.
			Transform trans = grid.transform.parent;
			
			if (trans == null)
				return;
			
			UIScrollView scrollView = trans.GetComponent<UIScrollView>();

			if (scrollView != null)
			{
				// 현재 x, y 좌표 저장.
				Vector2 vPos = new Vector2(0f, 0f);
				
				// With bInitPos true both values stay 0, the start of the scroll; otherwise the
				// current scrollbar values are kept.
				if (bInitPos == false)
				{
					if( scrollView.horizontalScrollBar )
						vPos.x = scrollView.horizontalScrollBar.scrollValue;

					if( scrollView.verticalScrollBar )
						vPos.y = scrollView.verticalScrollBar.scrollValue;
				}
				// 스크롤 뷰의 위치를 재배치
				if( scrollView.horizontalScrollBar )
					trans.localPosition = new Vector3(trans.localPosition.x, 0, 0);
				
				if( scrollView.verticalScrollBar )
					trans.localPosition = new Vector3(0, trans.localPosition.y, 0);
				
				// 임시로 담아두었다가 처리
				sGrid stGrid;
				
				stGrid = new sGrid();
				stGrid.Set(scrollView, vPos.x, vPos.y);
				
				m_listGrid.Add(stGrid);
			}
		}
		
		/// <summary>
		/// Arranges the grid.
		/// </summary>
		/// <param name='grid'>
		/// Grid.
		/// </param>
		/// <param name='x'>
		/// X.
		/// </param>
		/// <param name='y'>
		/// Y.
		/// </param>
		public static void ArrangeGrid(UIGrid grid, float x, float y, float fThreshold)
		{
			Reposition(grid);
			
			Transform trans = grid.transform.parent;
			
			if(trans == null)
				return;
			
			UIScrollView scrollView = trans.GetComponent<UIScrollView>();
			
			if(scrollView != null)
			{
				// Snaps values near the ends: with fThreshold 0.15, 0.1 becomes 0, 0.9 becomes 1,
				// and 0.5 stays unchanged.
				x = x < fThreshold ? 0f : x;
				x = x > 1f - fThreshold ? 1f : x;
				
				y = y < fThreshold ? 0f : y;
				y = y > 1f - fThreshold ? 1f : y;
				
				sGrid stGrid;
				
				stGrid = new sGrid();
				stGrid.Set(scrollView, x, y);
				
				m_listGrid.Add(stGrid);
			}
		}
		
		
		public static void ArrangeAndPositioningGrid(ILSCtrlList ctrlView, GameObject target, float fThreshold=0.15f)
		{
			if(target == null)
			{
				// With no target, the scroll view goes back to its start.
				ArrangeGrid(ctrlView.m_grid, true);
			}
			else
			{
				// target 위치를 구한다.
				int iTargetPos = 0;
				
				// Counts active children up to and including the target, giving a 1-based rank; an
				// inactive target resets it to 0.
				for(int i = 0; i < ctrlView.GetChildCount(); ++i)
				{
					Transform child = ctrlView.GetChild(i);
					
					if(child.gameObject.active == true)
						iTargetPos++;
					
					if(target != null && child == target.transform)
					{
						if(child.gameObject.active == false)
							iTargetPos = 0;
						
						break;
					}
				}
				
				
				int chlidCount = ctrlView.GetVisibleChildCount();
				bool isVisible = ILSGlobal.IsGridAreaCompareListCount(ctrlView.m_grid, chlidCount);
				
				if(!isVisible)
				{
					float fTargetPos;
					// For example, the 3rd of 10 visible children gives a vertical drag amount of
					// 0.3, while x is always 0.
					fTargetPos = (float)(iTargetPos) / chlidCount;
					
					ArrangeGrid(ctrlView.m_grid, 0.0f, fTargetPos, fThreshold);
				}
				else
				{
					ArrangeGrid(ctrlView.m_grid, true);
				}	
			}
		}
	}
}
