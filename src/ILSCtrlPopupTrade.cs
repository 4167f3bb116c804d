/*
 * Action menu for one card: exchange, release and hero upgrade, each handing off to another
 * control and then closing. SetPopup decides which buttons are enabled from the current panel and
 * the card.
 */
using UnityEngine;

public class ILSCtrlPopupTrade : ILSCtrl 
{
	public UIImageButton m_btnExchange;
	public UIImageButton m_btnHeroUpgrade;
	private ILSCtrlCard m_targetCard = null;
	private int m_targetIndex = -1;
	
	public void SetPopup(ILSCtrlCard targetCard, int targetIndex)
	{
		gameObject.SetActive(true);
		m_targetCard = targetCard;
		m_targetIndex = targetIndex;
		m_btnExchange.isEnabled = false;
		// Exchange is offered only on the Player panel, for a non-hero card whose fixed formation
		// is Reserve.
		if(ILSPanelManager.inst.GetCurPanel() == eILSPanel.Player && targetCard.GetCardType() != eILSCardType.Hero)
		{
			eILSFormation eFmt = targetCard.GetFixedFormation();
			m_btnExchange.isEnabled = eFmt == eILSFormation.Reserve ? true : false;
		}
		
		m_btnHeroUpgrade.isEnabled = false;
		// Hero upgrade is enabled only for the Regend and SuperStar grades.
		if(targetCard.GetCardType() == eILSCardType.Hero)
		{
			if(targetCard.GetGrade() == (int)eILSHeroGrade.Regend ||
				targetCard.GetGrade() == (int)eILSHeroGrade.SuperStar)
			{
				m_btnHeroUpgrade.isEnabled = true;
			}
		}
	}
	
	void OnClickExchange()
	{
		ILSPanelPlayer panel = (ILSPanelPlayer)ILSPanelManager.inst.GetEnablePanel(eILSPanel.Player);
		if(panel)
		{
			panel.SendMessage("SetMode", (int)ILSPanelPlayer.eMode.Exchange);
		}
		OnClickExit();
	}
	
	void OnClickRelease()
	{
		ILSCtrlPopupDetail popup = (ILSCtrlPopupDetail)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupDetail);
		if(popup)
		{
			// Release runs the detail popup's OnClickSell, called by name through SendMessage.
			popup.SendMessage("OnClickSell");
		}
		OnClickExit();
	}
	
	void OnClickUpgrade()
	{
		ILSCtrlPopupUpgrade popup = (ILSCtrlPopupUpgrade)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupUpgrade);
		if(popup)
		{
			popup.SetPopup(m_targetIndex);
		}
		OnClickExit();
	}
	
	void OnClickExit()
	{
		gameObject.SetActive(false);
	}
}
