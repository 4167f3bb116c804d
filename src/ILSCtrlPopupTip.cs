/*
 * Keeps the tip objects under m_trmTipRoot in a table keyed by the number before the first dot in
 * each child's name, and shows one tip at a time. Awake builds the table and hides the tips;
 * SetPopup hides them all, shows the requested one and right-aligns its localized labels.
 */
using UnityEngine;
using System.Collections.Generic;
public class ILSCtrlPopupTip : ILSCtrl
{
	public Transform m_trmTipRoot;
	Transform selected;
	
	Dictionary<int, Transform> m_mapTip;

	void Awake()
	{
		m_mapTip = new Dictionary<int, Transform>();
		
		for(int i = 0; i < m_trmTipRoot.childCount; i++)
		{
			Transform trm	= m_trmTipRoot.GetChild(i);
			string[] spstr	= trm.name.Split(new char[]{ '.' });
			// A child named "3.Shop" gets key 3; a name without a leading number makes
			// Convert.ToInt32 throw, and a repeated number makes Add throw.
			m_mapTip.Add(System.Convert.ToInt32(spstr[0]),  trm);
			trm.gameObject.SetActive(false);
		}
	}
	Transform GetTipTransform(int iKey)
	{
		Transform trm;
		bool bSucces = m_mapTip.TryGetValue(iKey, out trm);
		// Returns null when no tip has that key, which SetPopup checks before showing anything.
		return trm;
	}
	void OnClickExit()
	{
		if(selected != null)
		{
			selected.gameObject.SetActive(false);
			selected = null;
		}
		transform.gameObject.SetActive(false);
	}

	public void SetPopup(int idx)
	{
		for(int i = 0; i < m_trmTipRoot.childCount; i++)
		{
			Transform trm	= m_trmTipRoot.GetChild(i);
			trm.gameObject.SetActive(false);
		}

		gameObject.SetActive(true);

		selected		= GetTipTransform(idx);
		if(selected != null)
		{
			selected.gameObject.SetActive(true);
			
			for(int i = 0; i < selected.transform.childCount; ++i)
			{
				Transform trm = selected.transform.GetChild(i);
				if(trm)
				{
					ILSLocalLabel LocalLabel = trm.gameObject.GetComponent<ILSLocalLabel>();
					if(LocalLabel)
					{
						LocalLabel.UpdateAlignRight(true);
					}
				}
			}
		}
	}
}
