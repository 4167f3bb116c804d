/*
 * Draws a week of daily ranking points as bars that fill one after another. SetData maps each
 * day's score from the list, and the club's current point for the next day, onto targets between 0
 * and 1 in m_destValue. StartDraw then animates the active sliders toward those targets in order.
 * Awake and OnDisable reset every slider to 0 and hide it, so only days with data are shown.
 */
using ILoveSoccer;
using System;
using System.Collections;
using UnityEngine;

public class ILSCtrlLeagueInfo : ILSCtrl
{
    public UILabel m_lblDay;
    public UISlider[] m_ctrlSlider;
    public UISprite[] m_ctrlForground;

    public Color m_Color1;
    public Color m_Color2;

    /// <summary>
    /// The target fill for each slider, the same length as m_ctrlSlider; set in SetData and cleared
    /// when StartDraw finishes.
    /// </summary>
    float[] m_destValue;
    int index;

    private void Awake()
    {
        m_destValue = new float[m_ctrlSlider.Length];

        for (int i = 0; i < m_ctrlSlider.Length; i++)
        {
            m_destValue[i] = 0;
            m_ctrlSlider[i].sliderValue = 0;
            m_ctrlSlider[i].gameObject.SetActive(false);
        }
    }

    private void OnDisable()
    {
        for (int i = 0; i < m_ctrlSlider.Length; i++)
        {
            m_destValue[i] = 0;
            m_ctrlSlider[i].sliderValue = 0;
            m_ctrlSlider[i].gameObject.SetActive(false);
        }
        StopCoroutine("StartDraw");
    }

    public void SetData(CWorldRankingDailyList list)
    {
        StopCoroutine("StartDraw");

        int iDay = 0;

        for (int i = 0; i < m_ctrlSlider.Length; i++)
        {
            m_destValue[i] = 1;

            for (int j = 0; j < list.nCount; j++)
            {
                // param[0] is a 1-based day, so day 1 lands on slider 0.
                int iIndex = Convert.ToInt32(list.cWorldRankingDaily[j].param[0]);
                int iScore = Convert.ToInt32(list.cWorldRankingDaily[j].param[1]);

                if(i == iIndex - 1)
                {
                    m_ctrlSlider[i].gameObject.SetActive(true);
                    // Scores are clamped to the range 800 to 2100 and scaled linearly: 1450 gives
                    // (1450-800)/1300 = 0.5.
                    if(iScore <800)
                    {
                        m_destValue[i] = 0;
                    }else if(iScore > 2100)
                    {
                        m_destValue[i] = 1;
                    }
                    else
                    {
                        m_destValue[i] = (iScore-800)/1300.0f;
                    }
                    // iDay keeps the last matched day; because it is 1-based, it is also the
                    // slider index of the following day.
                    iDay = iIndex;
                }
            }
        }

        // Below 7, the following day's slider shows the club's current point with the same
        // scaling, and m_ctrlSlider needs more than iDay entries. At 7 or more the label reads
        // "comingsoon" and nothing animates.
        if (iDay < 7)
        {
            m_lblDay.text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("label", "days"), iDay + 1);
            int iPoint = Convert.ToInt32(ILSSingleton<ILSClubManager>.inst.m_cMyClubInfo.param[24]);
            m_ctrlSlider[iDay].gameObject.SetActive(true);

            if (iPoint < 800)
            {
                m_destValue[iDay] = 0;
            }
            else if (iPoint > 2100)
            {
                m_destValue[iDay] = 1;
            }
            else
            {
                m_destValue[iDay] = (iPoint - 800) / 1300.0f;
            }
            StartCoroutine("StartDraw");
        }
        else
        {
            m_lblDay.text = ILSSingleton<ILSDataManager>.inst.GetString("dsleague", "comingsoon");
        }
    }

    public IEnumerator StartDraw()
    {
        index = 0;
        for (int i = 0; i < m_ctrlSlider.Length; i++)
        {
            m_ctrlSlider[i].sliderValue = 0;
        }

        // Each frame raises the current slider by Time.deltaTime, so a full bar takes about one
        // second, then moves to the next slider; hidden sliders are skipped.
        while (index < m_ctrlSlider.Length)
        {
            float delta = Time.deltaTime;
            if(!m_ctrlSlider[index].gameObject.active)
            {
                index++;
            }
            else if (m_ctrlSlider[index].sliderValue + delta < m_destValue[index])
            {
                m_ctrlSlider[index].sliderValue += delta;
            }
            else
            {
                m_ctrlSlider[index].sliderValue = m_destValue[index];
                index++;
            }
            yield return null;
        }

        for (int i = 0; i < m_ctrlSlider.Length; i++)
        {
            m_destValue[i] = 0;
        }

        index = 0;
    }
}
