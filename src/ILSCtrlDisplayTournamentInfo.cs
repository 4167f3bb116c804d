/*
 * Fills two tournament rows from the first two entries, so the list and both label arrays need at
 * least two items. Param 1 is a state code. State 0 shows the schedule and any winner, 1 shows
 * whether the club registered, 3 shows finished or the final rank with any winner, and 2 shows the
 * round or the elimination rank. Any other state shows the register1 text.
 */
using UnityEngine;
using System;

public class ILSCtrlDisplayTournamentInfo : ILSCtrl
{
    public UILabel[] m_lblContent1;
    public UILabel[] m_lblContent2;

    public void SetData(CHomeTournamentInfoList list)
    {
        for (int i = 0; i < 2; i++) // 2개 토너먼트 표시
        {
            int state = Convert.ToInt32(list.cHomeTournamentInfo[i].param[1]);
            int registered = Convert.ToInt32(list.cHomeTournamentInfo[i].param[2]);
            int round = Convert.ToInt32(list.cHomeTournamentInfo[i].param[3]);
            int rank = Convert.ToInt32(list.cHomeTournamentInfo[i].param[4]);
            int reward = Convert.ToInt32(list.cHomeTournamentInfo[i].param[5]);
            string winClubName = list.cHomeTournamentInfo[i].param[6];

            // The second label is cleared first so a previous winner does not linger when this
            // state has none.
            m_lblContent2[i].text = string.Empty;

            if (state == 0)
            {
                // The key is built per row, "tourTime1" or "tourTime2".
                m_lblContent1[i].text =  ILSSingleton<ILSDataManager>.inst.GetString("label", "tourTime" + (i + 1));
                if (winClubName != string.Empty )
                    m_lblContent2[i].text = string.Format("{0} [ffc600]{1}[-]", ILSSingleton<ILSDataManager>.inst.GetString("label", "winner"), winClubName);
            }
            else if (state == 3)
            {
                // A registered club gets the rank version of the text instead.
                m_lblContent1[i].text =ILSSingleton<ILSDataManager>.inst.GetString("tour", "finish");
                if ( registered == 1)
                {
                    m_lblContent1[i].text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("tour", "finishrank"), rank );
                }
                if (winClubName != string.Empty )
                    m_lblContent2[i].text = string.Format("{0} [ffc600]{1}[-]", ILSSingleton<ILSDataManager>.inst.GetString("label", "winner"), winClubName);
            }
            else if (state == 1)
            {
                // State 1 picks the text by whether the club registered.
                if (registered == 1)
                {
                    m_lblContent1[i].text = ILSSingleton<ILSDataManager>.inst.GetString("tour", "register2");
                }
                else
                {
                    m_lblContent1[i].text = ILSSingleton<ILSDataManager>.inst.GetString("tour", "register0");
                }
            }
            else
            {
                // 대회신청완료
                m_lblContent1[i].text = ILSSingleton<ILSDataManager>.inst.GetString("tour", "register1");
            }

            // For state 2 the else branch above has already set register1, and this block
            // overwrites it. Round 4 formats round0 with 4, rounds up to 2 use round1, and a
            // registered club with a nonzero rank gets the elimination text instead.
            if (state == 2)
            {
                if (round > 2)
                {
                    m_lblContent1[i].text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("tour", "round0"), round);
                }
                else
                {
                    m_lblContent1[i].text = ILSSingleton<ILSDataManager>.inst.GetString("tour", "round1");
                }
                if (registered == 1 && rank != 0)
                {
                    m_lblContent1[i].text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("tour", "eliminatedrank"), rank);
                }
            }
        }
    }   
}
