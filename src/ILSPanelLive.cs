/// <summary>
/// The live match screen; giving the match up (Back key) stops it, tells the server and goes home.
/// </summary>
public class ILSPanelLive : ILSPanel
{
	public void MatchGiveup()
	{
		ILSSingleton<ILSLiveManager>.inst.MatchGiveup();
		ILSSingleton<ILSPanelManager>.inst.SetCurPanel(eILSPanel.Home);
	}
}
