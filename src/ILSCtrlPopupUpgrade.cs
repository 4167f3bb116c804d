using UnityEngine;

/// <summary>
/// Hero upgrade of one card (the card menu offers it to heroes of the top grades); the upgraded
/// card shows as a card received.
/// </summary>
public class ILSCtrlPopupUpgrade : ILSCtrlPopupBase
{
	public ILSCtrlCard	m_ctrlCard;
	public UILabel		m_lblGrade;

	public void SetPopup(int targetIndex)
	{
		m_ctrlCard.CopyPlayerData(eDisplayCardType.Detail, targetIndex);
		m_lblGrade.text = ILSGlobal.m_szGradeName[m_ctrlCard.GetGrade()];
		Open();
	}

	void OnClickUpgrade()
	{
		ILSCtrlManager.inst.ActivePopup(0, gameObject, ePopupType.Confirm, ILSDataManager.inst.GetPopupMessage("continue"));
	}

	void OnPopupOK(int handle)
	{
		ILSWebServer.inst.RequestWebServerHeroUpgrade(m_ctrlCard.GetID());
	}

	public void OnSuccessUpgrade(CPlayer player)
	{
		OnClickExit();
		((ILSCtrlPopupCardGet)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupCardGet)).SetPopup(player, false, ILSPanelPlayer.eMode.Base);
	}
}
