/// <summary>
/// Fills one player-ranking row with the player's card, a 1-based rank, the club name from param[2]
/// and a point label. The point value is a goal or assist count, read from param 74 or 75 for the
/// normal league type and from param 80 or 81 for any other league type, followed by the localized
/// "goals" or "assist" word.
/// </summary>
public class ILSCtrlItemPlayerRank : ILSCtrl
{
    public ILSCtrlCard m_ctrlPlayer; // 선수카드
    public UILabel m_lblRank; // 순서
    public UILabel m_lblPoint; // 포인트
    public UILabel m_lblClubName; // 클럽 이름

    public void SetData(CPlayer data, int rank, int leaugeType, int rankType)
    {
	    m_ctrlPlayer.SetPlayerData(eDisplayCardType.List, data);

	    m_lblRank.text = string.Format("{0}", rank + 1);
	    m_lblClubName.text = data.param[2];
	    if(leaugeType == (int)eLeaugeType.Normal)
	    {
		    if(rankType == (int)eWorldRankType.Goal)
		    {
			    m_lblPoint.text = data.param[74] + " " + ILSSingleton<ILSDataManager>.inst.GetString("label", "goals");
		    }
		    else
		    {
			    m_lblPoint.text = data.param[75] + " " + ILSSingleton<ILSDataManager>.inst.GetString("label", "assist");
		    }
	    }
	    else
	    {
		    if(rankType == (int)eWorldRankType.Goal)
		    {
			    m_lblPoint.text = data.param[80] + " " + ILSSingleton<ILSDataManager>.inst.GetString("label", "goals");
		    }
		    else
		    {
			    m_lblPoint.text = data.param[81] + " " + ILSSingleton<ILSDataManager>.inst.GetString("label", "assist");
		    }
	    }
    }
}
