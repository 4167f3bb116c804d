/*
 * Shows a rank and two reward labels, with three setters for the different reward tables that feed
 * this row.
 */
using UnityEngine;
public class ILSCtrlItemLeagueReward : ILSCtrl {
    public UILabel m_lblRank;
    public UILabel m_lblReward1;
    public UILabel m_lblReward2;

    public void SetData(string szRank, string szRewardGP, string szRewardSP) {
        m_lblRank.text = szRank;
        // A reward of exactly "0" shows a dash; otherwise the amount is followed by the localized
        // GP or SP unit.
        m_lblReward1.text = szRewardGP == "0" ? "-" : szRewardGP + " " + ILSSingleton<ILSDataManager>.inst.GetString("item", "GP");
        m_lblReward2.text = szRewardSP == "0" ? "-" : szRewardSP + " " + ILSSingleton<ILSDataManager>.inst.GetString("item", "SP");
    }

    public void SetData(string szRank, string szReward1, int count, string szReward2) {
        m_lblRank.text = szRank;
        // Reward 1 reads as item name, "card", then the count with the EA unit; count 3 gives " 3"
        // plus that unit. Reward 2 shows a dash when empty rather than when "0".
        m_lblReward1.text = ILSSingleton<ILSDataManager>.inst.GetString("item", szReward1) + " " + ILSSingleton<ILSDataManager>.inst.GetString("item", "card") + string.Format(" {0}{1}", count, ILSSingleton<ILSDataManager>.inst.GetString("item", "EA"));
        m_lblReward2.text = szReward2 == string.Empty ? "-" : szReward2 + " " + ILSSingleton<ILSDataManager>.inst.GetString("item", "GP");
    }


    /// <summary>
    /// index selects the same position in three parallel arrays, whose strings are shown without
    /// lookup.
    /// </summary>
    public void SetData_Challenge(sDataChallengeReward data, int index) {
        m_lblRank.text = data.szRankName[index];
        m_lblReward1.text = data.szKeyReward1[index];
        m_lblReward2.text = data.szKeyReward2[index];
    }
}
