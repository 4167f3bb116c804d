/*
 * Fills a season-history row from either a world-ranking or a dream-league history record, each a
 * positional string array. Each method writes one of the two layouts. Both begin with "year, year
 * label, season, season label" from param[0] and param[1]. The ranking layout needs six entries in
 * m_lblLabels and the league layout needs five.
 */
using UnityEngine;
public class ILSCtrlItemHistory : ILSCtrl {
    public UILabel[] m_lblLabels;
    public UILabel m_lblDesc;

    public void SetDataRanking(CWorldRankingSeasonHistory data) {
        m_lblLabels[0].text = string.Format("{0} {1} {2} {3}", 
            data.param[0],
            ILSSingleton<ILSDataManager>.inst.GetString("label", "year"),
            data.param[1],
            ILSSingleton<ILSDataManager>.inst.GetString("label","season")
            );

        // param[2] is shown as points with a "P" suffix.
        m_lblLabels[1].text = string.Format("{0}P", data.param[2]);
        m_lblLabels[2].text = data.param[3];
        m_lblLabels[3].text = data.param[4];
        m_lblLabels[4].text = data.param[5];
        // param[6] goes into the localized finish-rank format and is also written raw to the
        // description label.
        m_lblLabels[5].text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("tour", "finishrank"), data.param[6]);
        m_lblDesc.text = data.param[6];
    }

    public void SetDataLeague(CDreamLeagueSeasonHistory data) {
        m_lblLabels[0].text = string.Format("{0} {1} {2} {3}",
            data.param[0],
            ILSSingleton<ILSDataManager>.inst.GetString("label", "year"),
            data.param[1],
            ILSSingleton<ILSDataManager>.inst.GetString("label", "season")
            );

        // League history shifts the columns: params 4 to 6 fill labels 1 to 3, and param[7] is the
        // finish rank.
        m_lblLabels[1].text = data.param[4];
        m_lblLabels[2].text = data.param[5];
        m_lblLabels[3].text = data.param[6];
        m_lblLabels[4].text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("tour", "finishrank"), data.param[7]);
        // param[2] is the league level index for the "leaguename" lookup, and param[3] is the
        // group number. The description becomes the league name, a space, then the formatted group
        // text.
        int iLevelIndex = System.Convert.ToInt32(data.param[2]);
        int iGroup = System.Convert.ToInt32(data.param[3]);

        m_lblDesc.text = ILSSingleton<ILSDataManager>.inst.GetString("leaguename", iLevelIndex) + " " + string.Format(ILSSingleton<ILSDataManager>.inst.GetString("dsleague", "group"), iGroup);
    }
}
