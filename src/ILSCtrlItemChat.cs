using UnityEngine;

/// <summary>
/// One chat line, named after its line number. A tap on a line of the ticker (bTicker) opens the chat
/// popup; a tap on a line in the popup asks for the club info of the name tapped.
/// </summary>
public class ILSCtrlItemChat : ILSCtrl
{
	public UILabel m_lblText;

	bool m_bTicker;

	public void SetOutput(uint nLine, string strMsg, Color32 color, bool bTicker)
	{
		name = nLine.ToString();
		m_lblText.text = strMsg;
		m_lblText.color = color;
		m_bTicker = bTicker;
	}

	void OnClick()
	{
		ILSCtrlPopupChatting chatting = (ILSCtrlPopupChatting)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupChatting);
		if (m_bTicker)
			chatting.gameObject.SetActive(true);
		else
			chatting.SetClubInfo(m_lblText.text, transform.position);
	}
}
