/*
 * Shows one tournament matchup: the emblem, name and nation for each side plus their scores, read
 * from fixed positions in the result's param array.
 */
using ILoveSoccer;
using System;

public class ILSCtrlItemTourVS : ILSCtrl
{
    public UILabel[] m_lblName; // VS 표출할 선수 1, 2
    public UILabel[] m_lblNation; // VS 표출할 선수 1,2 국가
    public UILabel[] m_lblScore; // SCORE값 
    public ILSCtrlEmblem[] m_ctrlEmblem; // 선수 

    public void SetData(CTournamentMatchResult data)
    {
        int iResult = Convert.ToInt32(data.param[6]);

        // A result of 0 fills and shows only the first side; the second side's controls and both
        // scores are not touched.
        if (iResult == 0)
        {
            m_ctrlEmblem[0].SetEmblem(System.Convert.ToInt32(data.param[4]));
            m_lblName[0].text = data.param[2];
            string szNation = ILSGlobal.ParseClubNation(data.param[3]);
            m_lblNation[0].text = ILSSingleton<ILSDataManager>.inst.GetNationCode(szNation).szName;
            SetEnable(true, true);
        }
        else
        {

            // Any other result fills both sides, takes the scores from param[5] and param[10], and
            // shows every control.
            m_ctrlEmblem[0].SetEmblem(System.Convert.ToInt32(data.param[4]));
            m_ctrlEmblem[1].SetEmblem(System.Convert.ToInt32(data.param[9]));
            m_lblName[0].text = data.param[2];
            m_lblName[1].text = data.param[7];
            string szNation = ILSGlobal.ParseClubNation(data.param[3]);
            m_lblNation[0].text = ILSSingleton<ILSDataManager>.inst.GetNationCode(szNation).szName;
            string szNation1 = ILSGlobal.ParseClubNation(data.param[8]);
            m_lblNation[1].text = ILSSingleton<ILSDataManager>.inst.GetNationCode(szNation1).szName;
            m_lblScore[0].text = data.param[5];
            m_lblScore[1].text = data.param[10];

            SetEnable(true, false);
        }
    }

    /// <summary>
    /// With bWinner true, only the first side's name, nation and emblem change active state; with
    /// it false, every name, nation, score and emblem is set to bEnable.
    /// </summary>
    public void SetEnable(bool bEnable, bool bWinner)
    {
        m_lblName[0].gameObject.SetActive(bEnable);
        m_lblNation[0].gameObject.SetActive(bEnable);
		if (!bWinner)
		{
			m_lblName[1].gameObject.SetActive(bEnable);
			m_lblNation[1].gameObject.SetActive(bEnable);
		}

		if (!bWinner)
		{
			m_lblScore[0].gameObject.SetActive(bEnable);
		}

		if (!bWinner)
		{
			m_lblScore[1].gameObject.SetActive(bEnable);
		}

        m_ctrlEmblem[0].gameObject.SetActive(bEnable);
		if (!bWinner)
		{
			m_ctrlEmblem[1].gameObject.SetActive(bEnable);
		}
    }
}
