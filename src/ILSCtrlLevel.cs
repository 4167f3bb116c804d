/*
 * Shows the player's club name, level and emblem, read from the club manager each time
 * UpdateControl runs.
 */
using ILoveSoccer;

public class ILSCtrlLevel : ILSCtrl
{
	public UILabel m_lblID;
	public UILabel m_lblLv;
	public ILSCtrlEmblem m_ctrlEmblem;

	protected override void UpdateControl()
	{
		SetControl();
	}

	void SetControl()
	{
	    m_lblID.text = string.Format("{0}", ILSSingleton<ILSClubManager>.inst.GetClubName());
		m_lblLv.text = string.Format("[030303]Lv.[-]{0}", ILSSingleton<ILSClubManager>.inst.GetClubLevel());
		m_ctrlEmblem.SetEmblem(ILSSingleton<ILSClubManager>.inst.GetTeamEmblem());
	}
}
