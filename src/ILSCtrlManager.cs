using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds the controls and popups in eCtrl order (m_ctrlList, filled by the scene) and returns them
/// active or not; shows passing messages, the message popup and the modal blocker behind popups.
/// </summary>
public class ILSCtrlManager : ILSSingleton<ILSCtrlManager>
{
	public enum ePopup { MatchRecovery, Review }

	public ILSCtrl[]	m_ctrlList;
	public UILabel		m_lblMessage;
	public UISprite		m_sprBackground;
	public GameObject	m_objCollider;

	HashSet<GameObject>	m_setPopup = new HashSet<GameObject>();
	float				m_fMessageEnd;

	void Awake()
	{
		m_lblMessage.gameObject.SetActive(false);
		m_objCollider.SetActive(false);
	}

	void Update()
	{
		// A message stays for two seconds; a newer one replaces it and starts again.
		if (m_lblMessage.gameObject.activeSelf && Time.time > m_fMessageEnd)
			m_lblMessage.gameObject.SetActive(false);
	}

	public ILSCtrl GetCtrl(eCtrl ctrl) { return m_ctrlList[(int)ctrl]; }

	public void ActiveMessage(string szMsg)
	{
		m_lblMessage.text = szMsg;
		m_lblMessage.gameObject.SetActive(true);
		m_fMessageEnd = Time.time + 2f;
	}

	/// <summary>
	/// The buttons send OnPopupOK(handle) / OnPopupCancel(handle) to target.
	/// </summary>
	public void ActivePopup(int handle, GameObject target, ePopupType type, string szMsg, string szOK = null)
	{
		((ILSCtrlPopupMsg)GetCtrl(eCtrl.PopupMsg)).SetPopup(handle, target, type, szMsg, szOK);
	}

	public bool IsActivePopup() { return m_setPopup.Count > 0; }

	public void SetCollider(GameObject popup)
	{
		m_setPopup.Add(popup);
		m_objCollider.SetActive(true);
	}

	public void ReleaseCollider(GameObject popup)
	{
		m_setPopup.Remove(popup);
		m_objCollider.SetActive(m_setPopup.Count > 0);
	}

	public bool IsEnableBack()
	{
		return !IsActivePopup() && !GetCtrl(eCtrl.Loading).gameObject.activeSelf;
	}

	/// <summary>
	/// In game the chat shows, the state bar off the live screens, and the back button off Home
	/// and the live screens; the card detail only on the player screen.
	/// </summary>
	public void UpdateCtrl(eILSPanel ePanel)
	{
		bool bGame = ePanel > eILSPanel.CreateClub;
		bool bLive = ePanel >= eILSPanel.LivePrevious && ePanel <= eILSPanel.LiveReward;
		SetActive(eCtrl.StateBar, bGame && !bLive);
		SetActive(eCtrl.Chat, bGame);
		SetActive(eCtrl.BackButton, bGame && !bLive && ePanel != eILSPanel.Home);
		// The card detail is part of the player screen, which opens it itself.
		if (ePanel != eILSPanel.Player)
			SetActive(eCtrl.PopupDetail, false);
		UpdateVisible();
	}

	void SetActive(eCtrl ctrl, bool bActive)
	{
		if (GetCtrl(ctrl))
			GetCtrl(ctrl).gameObject.SetActive(bActive);
	}

	public void UpdateVisible() { ILSCtrl.ReserveUpdateAll(); }

	public void SetBackgroundColor(Color bgColor) { m_sprBackground.color = bgColor; }

	public void AddChat(CChatList cChatList) { ((ILSCtrlChat)GetCtrl(eCtrl.Chat)).AddChatListCtrl(cChatList); }

	public void ResetChatTimer() { ((ILSCtrlChat)GetCtrl(eCtrl.Chat)).ResetChatTimer(); }

	public void IncreseChatTimer() { ((ILSCtrlChat)GetCtrl(eCtrl.Chat)).IncreseChatTimer(); }
}
