/// <summary>
/// Home's main menu, entering the screens that no other control opens.
/// </summary>
public class ILSCtrlMenu : ILSCtrl
{
	void OnClickClub() { ILSPanelManager.inst.SetCurPanel(eILSPanel.ClubManage); }

	void OnClickSquad() { ILSPanelManager.inst.SetCurPanel(eILSPanel.Squad); }

	void OnClickPlayer() { ILSPanelManager.inst.SetCurPanel(eILSPanel.Player); }

	void OnClickMatch() { ILSPanelManager.inst.SetCurPanel(eILSPanel.Match); }

	void OnClickAuction() { ILSPanelManager.inst.SetCurPanel(eILSPanel.Auction); }
}
