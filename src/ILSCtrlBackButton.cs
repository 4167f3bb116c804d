/// <summary>
/// Goes back to the screen the current one was entered from: the match menu from a match mode,
/// the match's own screen from the reward, Home from the rest.
/// </summary>
public class ILSCtrlBackButton : ILSCtrl
{
	// eILSMatchType order.
	static readonly eILSPanel[] ms_eMatchPanel = { eILSPanel.MatchArcade, eILSPanel.MatchWorldRaking, eILSPanel.Friend,
		eILSPanel.MatchTournament, eILSPanel.MatchDreamLeague, eILSPanel.MatchAMatch, eILSPanel.MatchChallenge };

	public void OnClickBack()
	{
		eILSPanel ePanel = ILSPanelManager.inst.GetCurPanel();
		if (ePanel == eILSPanel.LiveReward)
			ePanel = ms_eMatchPanel[(int)ILSLiveTeam.m_OpponentTeam.eMatchType];
		else if (ePanel > eILSPanel.Match && ePanel < eILSPanel.LivePrevious)
			ePanel = eILSPanel.Match;
		else
			ePanel = eILSPanel.Home;
		ILSPanelManager.inst.SetCurPanel(ePanel);
	}
}
