using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Chat queues: lines from the server wait in the chat list until the ticker shows them; shown lines
/// wait in the popup list until the chatting popup takes them, the oldest dropped beyond its limit.
/// </summary>
public class ILSChattingManager : ILSSingleton<ILSChattingManager>
{
	const int POPUP_CHAT_MAX = 50;

	List<CChat>	m_listChat		= new List<CChat>();
	List<sChat>	m_listPopupChat	= new List<sChat>();

	public List<CChat> GetChatList()		{ return m_listChat; }
	public List<sChat> GetPopupChatList()	{ return m_listPopupChat; }

	public void InsertChatList(CChatList cChatList)
	{
		for (int i = 0; i < cChatList.nCount; i++)
		{
			m_listChat.Add(cChatList.cChat[i]);
		}
	}

	public void InsertPopupChatList(string strMsg, Color32 color)
	{
		m_listPopupChat.Add(new sChat { szText = strMsg, cColor = color });
	}

	public void RemovePopupChatList()
	{
		if (m_listPopupChat.Count > POPUP_CHAT_MAX)
		{
			m_listPopupChat.RemoveRange(0, m_listPopupChat.Count - POPUP_CHAT_MAX);
		}
	}
}
