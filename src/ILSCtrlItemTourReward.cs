/*
 * Fills one tournament reward row with the grade name, the reward item with its count, and the SP
 * reward, which shows as "-" when it is "0".
 */
using ILoveSoccer;

public class ILSCtrlItemTourReward : ILSCtrl 
{
    public UILabel m_lblGrade; // 등급명
    public UILabel m_lblReward1; // 보상아이템 1
    public UILabel m_lblReward2; // 보상아이템 2 
    public UISprite m_sprCheckMark; // 체크 마크 

    public void SetData(sDataTournament data, int iType, int myJoin, int myRank)
    {
        m_lblGrade.text = data.szRank;
        string szReward = ILSSingleton<ILSDataManager>.inst.GetString("item", data.szKeyRewardItem);
        m_lblReward1.text = szReward + " " 
            + data.szKeyRewardCount + ILSSingleton<ILSDataManager>.inst.GetString("item", "EA");

        m_lblReward2.text = data.szKeyRewardSP == "0"?"-":data.szKeyRewardSP + " " + ILSSingleton<ILSDataManager>.inst.GetString("item", "SP");

        bool bMark = false;
        // Marks the row only for the tournament type the club joined and a matching rank; the
        // rank-32 row also marks any nonzero rank above 32, such as 64.
        if(iType == myJoin)
        {
            bMark = (myRank == data.iRank) ? true : false;
	        if(!bMark && data.iRank == 32 && myRank != 0 && myRank > data.iRank)
	        {
				bMark = true;
	        }
        }
        m_sprCheckMark.alpha = (bMark) ? 1.0f : 0.0f;
    }
}
