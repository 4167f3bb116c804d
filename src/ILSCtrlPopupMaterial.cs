using UnityEngine;

/// <summary>
/// Base of the popups that spend one material card on the target card (enhance, combine): the
/// player screen sets the target, then each material it lets through; Apply asks, checks the SP
/// and sends; the card of the reply becomes the target.
/// </summary>
public abstract class ILSCtrlPopupMaterial : ILSCtrl
{
	public ILSCtrlCard		m_fpCardDetail;
	public ILSCtrlCard		m_detailPlayerScr2;
	public UIImageButton	m_btnApply;
	// The player screen takes materials once the target is set.
	public bool				m_bReady;

	public void SetTargetCard(int idx)
	{
		m_fpCardDetail.CopyPlayerData(eDisplayCardType.Detail, idx);
		ClearSource();
		m_bReady = true;
	}

	// No material: its card holds an empty player, whose ID 0 no list card has.
	void ClearSource()
	{
		m_detailPlayerScr2.SetPlayerData(eDisplayCardType.Detail, new CPlayer());
		m_detailPlayerScr2.gameObject.SetActive(false);
		m_btnApply.isEnabled = false;
	}

	public void SetSourceCard(ref ILSCtrlCard srcPlayer)
	{
		m_detailPlayerScr2.CopyPlayerData(eDisplayCardType.Detail, srcPlayer.GetIndex());
		m_detailPlayerScr2.gameObject.SetActive(true);
		m_btnApply.isEnabled = true;
	}

	protected virtual int GetPrice() { return 0; }

	protected abstract void SendRequest(int iTargetID, int iMaterialID);

	void OnClickApply()
	{
		if (!m_detailPlayerScr2.gameObject.activeSelf)
			return;
		if (ILSClubManager.inst.GetSP() < GetPrice())
			ILSCtrlManager.inst.ActivePopup(102, null, ePopupType.Confirm, ILSDataManager.inst.GetPopupMessage("notEnoughSP"));
		else
			ILSCtrlManager.inst.ActivePopup(0, gameObject, ePopupType.Confirm, ILSDataManager.inst.GetPopupMessage("continue"));
	}

	void OnPopupOK(int handle)
	{
		SendRequest(m_fpCardDetail.GetID(), m_detailPlayerScr2.GetID());
	}

	protected void OnSuccess(CPlayer player)
	{
		m_fpCardDetail.SetPlayerData(eDisplayCardType.Detail, player);
		ILSPanelPlayer.SetTargetCard(m_fpCardDetail);
		ClearSource();
		ILSCtrlManager.inst.ActiveMessage(ILSDataManager.inst.GetClientMessage("complete"));
	}
}
