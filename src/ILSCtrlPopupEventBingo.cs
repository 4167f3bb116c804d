using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// The bingo card of the bingo event: a square of players, a cell marked once the club has got
/// that player, and its lines. A line's Complete is 1 when it is done and its reward not taken
/// yet; the reward is asked for with OnClickLineComplete and comes by mail.
/// </summary>
public class ILSCtrlPopupEventBingo : ILSCtrlPopupBase
{
	public UILabel	m_lblBoard;
	public UILabel	m_lblLine;

	CBingoLineList	m_cLineList;

	public void SetPopup()
	{
		m_cLineList = null;
		m_lblBoard.text = m_lblLine.text = string.Empty;
		Open();
		ILSWebServer.inst.RequestWebServerBingoInfo();
	}

	public void SetPlayerList(CBingoPlayerList cBingoPlayerList, CBingoLineList cBingoLineList)
	{
		m_cLineList = cBingoLineList;
		int iSide = Math.Max(1, (int)Math.Sqrt(cBingoPlayerList.nCount));
		m_lblBoard.text = string.Empty;
		for (int i = 0; i < cBingoPlayerList.nCount; i++)
		{
			string[] p = cBingoPlayerList.cBingoPlayer[i].param;
			m_lblBoard.text += string.Format("{0}{1}[-]{2}", p[(int)eILSMSGBingoPlayer.Complete] == "1" ? "[00ff00]" : "[ffffff]",
				ILSGlobal.GetRealPlayerCardName(string.Empty, Convert.ToInt32(p[(int)eILSMSGBingoPlayer.License])), (i + 1) % iSide == 0 ? "\n" : " | ");
		}
		m_lblLine.text = string.Format("{0}/{1}", Array.FindAll(cBingoLineList.cBingoLine, l => l.param[(int)eILSMSGBingoLine.Complete] != "0").Length, cBingoLineList.nCount);
	}

	// Refused while no line's reward is due.
	void OnClickLineComplete()
	{
		if (m_cLineList == null || !Array.Exists(m_cLineList.cBingoLine, l => l.param[(int)eILSMSGBingoLine.Complete] == "1"))
			ILSCtrlManager.inst.ActiveMessage(ILSDataManager.inst.GetClientMessage("impossible"));
		else
			ILSWebServer.inst.RequestWebServerBingoLineComplete();
	}
}
