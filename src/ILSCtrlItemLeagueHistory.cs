/*
 * Shows one match record: opponent name, score or give-up text, the point-change arrow and a short
 * start time cut out of the record's date string.
 */
using UnityEngine;
public class ILSCtrlItemLeagueHistory : ILSCtrl {
    public UILabel m_lblTargetName;

    public UILabel m_lblScore;
    public UILabel m_lblResult;
    public UILabel m_lblStartTime;

    public void SetData(CMatchHistory data) {
        m_lblTargetName.text = data.param[1];

        int iGoal = System.Convert.ToInt32(data.param[2]);
        int iConnGoal = System.Convert.ToInt32(data.param[3]);

        m_lblScore.text = string.Format("{0} : {1}", iGoal, iConnGoal);

        // A 0 against 15 or more is shown as a give-up instead of the score.
        if(iGoal == 0 && iConnGoal >= 15) {
            m_lblScore.text = ILSSingleton<ILSDataManager>.inst.GetString("match", "giveup");
        }

        // A draw keeps the default red ▲5; a loss shows blue ▼5 and a win red ▲10.
        string arrowText = string.Format("[f13d3d]▲5[-]");
        if(iGoal < iConnGoal) {
            arrowText = string.Format("[00c0ff]▼5[-]");
        } else if(iGoal > iConnGoal) {
            arrowText = string.Format("[f13d3d]▲10[-]");
        }
        m_lblResult.text = string.Format("{0}", arrowText);      

        // For a value shaped "Y-M-D h:m:s", splitting on '-' gives "Y", "M", "D h:m:s". Splitting
        // the third part on ':' gives "D h", "m", "s", so the label reads "M.D h:m".
        string[] tabDate = data.param[4].Split("-".ToCharArray());

        string[] tabTime = tabDate[2].Split(":".ToCharArray());

        m_lblStartTime.text = string.Format("{0}.{1}:{2}", tabDate[1], tabTime[0], tabTime[1]);
    }
}
