/*
 * Fills the name and description, moves the bubble onto trmPos when one is given, and shows it.
 * The bubble is activated before the timer starts, since an inactive object cannot run coroutines.
 * Any earlier Hide is stopped first, so an old timer cannot close a newer bubble early.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The description bubble of a buff icon; closes on a tap, or after fTime seconds when given.
/// </summary>
public class ILSCtrlBuffDesc : ILSCtrl
{
	public UILabel m_lblName;
	public UILabel m_lblDesc;

	public void SetEventBuff(int iBuffType, string strDesc, float fTime, Transform trmPos)
	{
		Show(ILSDataManager.inst.GetString("buff", iBuffType), strDesc, fTime, trmPos);
	}

	public void SetAssosiationBuff(int iBuffType, string strDesc, int iBuffLevel, float fTime, Transform trmPos)
	{
		// Association buffs show their level after the name, for example the buff name followed by
		// Lv.2.
		Show(string.Format("{0} Lv.{1}", ILSDataManager.inst.GetString("buff", iBuffType), iBuffLevel), strDesc, fTime, trmPos);
	}

	void Show(string szName, string szDesc, float fTime, Transform trmPos)
	{
		m_lblName.text = szName;
		m_lblDesc.text = szDesc;
		if (trmPos)
			transform.position = trmPos.position;
		gameObject.SetActive(true);
		StopCoroutine("Hide");
		if (fTime > 0f)
			StartCoroutine("Hide", fTime);
	}

	IEnumerator Hide(float fTime)
	{
		yield return new WaitForSeconds(fTime);
		OnClick();
	}

	void OnClick()
	{
		gameObject.SetActive(false);
	}
}
