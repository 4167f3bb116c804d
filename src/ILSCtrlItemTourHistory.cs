/*
 * When enabled, fills the two labels with the club's 512- and 1024-tournament win counts, each
 * inserted into the localized "timesWon" format string.
 */
using ILoveSoccer;

public class ILSCtrlItemTourHistory : ILSCtrl
{
    public UILabel m_lbl512;
    public UILabel m_lbl1024;

    protected override void OnEnable() 
    {
        m_lbl512.text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("label", "timesWon"), ILSSingleton<ILSClubManager>.inst.GetTournament512WinCount());
        m_lbl1024.text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("label", "timesWon"), ILSSingleton<ILSClubManager>.inst.GetTournament1024WinCount());
    }
}
