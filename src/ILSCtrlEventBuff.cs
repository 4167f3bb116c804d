/*
 * Icon for a timed buff. A setter stores the buff type and an absolute end time (Time.time plus
 * the remaining seconds), shows the icon and starts StartCoolTime, which rebuilds the
 * remaining-time text every frame and hides the icon when time runs out. A click opens the
 * description popup with that text: types below 10000 are event buffs and higher types are
 * association buffs.
 */
using UnityEngine;
using System.Collections;
using System;

public class ILSCtrlEventBuff : ILSCtrl
{
    int m_iBuffType;
    string m_strDesc;
    float m_fRemainTime;

    public UISprite m_sprIcon;
    public ILSCtrlBuffDesc m_popupBuffDesc;

    int m_iBuffLevel;

    private void Awake()
    {
        if (m_popupBuffDesc)
        {
            m_popupBuffDesc.gameObject.SetActive(false);
        }
    }

    void OnClickBuffInfo()
    {
        if ( m_popupBuffDesc )
        {
            if (m_iBuffType < 10000)
            {
                // m_strDesc is copied at click time, so the popup shows the remaining time as of
                // the click.
                m_popupBuffDesc.SetEventBuff(m_iBuffType, m_strDesc, 0.0f, null);
            }
            else
            {
                m_popupBuffDesc.SetAssosiationBuff(m_iBuffType, m_strDesc, m_iBuffLevel, 0.0f, null);
            }
        }
    }

    public void SetEventBuffData(CBuffEventInfo cBuffEventInfo)
    {
        gameObject.SetActive( true);

        m_iBuffType = Convert.ToInt32(cBuffEventInfo.param[0]);
        int remainTime = Convert.ToInt32(cBuffEventInfo.param[1]);
        int adjust = Convert.ToInt32(cBuffEventInfo.param[2]);

        m_sprIcon.spriteName = string.Format("Icon_Item_BuffEvent{0}", m_iBuffType);

        // The end time is absolute on the Time.time clock, so the coroutine only subtracts the
        // current time.
        m_fRemainTime = remainTime + Time.time;

        StartCoroutine("StartCoolTime");
    }

    public void SetAssosiationBuffData(int iBuffID, int level, int adjustTime)
    {
        gameObject.SetActive(true);

        m_iBuffType = iBuffID;
        m_iBuffLevel = level;
        // Association IDs are offset by 10000, so buff 10003 uses sprite Icon_Buff3.
        m_sprIcon.spriteName = string.Format("Icon_Buff{0}", (iBuffID - 10000));

        m_fRemainTime = adjustTime + Time.time;

        StartCoroutine("StartCoolTime");
    }

    public IEnumerator StartCoolTime()
    {
        int remainDayOrigin = Convert.ToInt32(ILSSingleton<ILSClubManager>.inst.m_cMyClubInfo.param[56]);

        while (m_fRemainTime > 0)
        {
            // Once the end time passes, remain is clamped to 0 and m_fRemainTime is zeroed, so the
            // loop writes one last text and then exits.
            float remain = Math.Max(0.0f, m_fRemainTime - Time.time);
            if ( remain == 0.0f )
            {
                m_fRemainTime = 0.0f;
            }
            
            // For example, 90061 s splits into 1 day, then 3661 s gives 1 hour, then 61 s gives 1
            // min and 1 sec.
            int day = (int)(remain / 86400);
            remain = (int)(remain % 86400);
            int hour = (int)(remain / 3600);
            remain = (int)(remain % 3600);
            int min = (int)(remain / 60);
            int sec = (int)(remain % 60);

            m_strDesc = ILSSingleton<ILSDataManager>.inst.GetString("label", "period") + ": ";
            // Under an hour it shows minutes and seconds, under a day hours and minutes, otherwise
            // days and hours.
            if (day == 0 && hour == 0)
            {
                m_strDesc += String.Format("{0}{1} {2}{3}", min, ILSSingleton<ILSDataManager>.inst.GetString("time", "min"), sec, ILSSingleton<ILSDataManager>.inst.GetString("time", "sec"));
            }
            else if (day == 0)
            {
                m_strDesc += String.Format( ILSSingleton<ILSDataManager>.inst.GetString("remainTime", "hour"), hour, min);
            }
            else
            {
                m_strDesc += String.Format(ILSSingleton<ILSDataManager>.inst.GetString("remainTime", "day"), day, hour);
            }
            yield return null;
        }

        // The icon hides itself when the buff expires; a setter call shows it again.
        gameObject.SetActive(false);

        yield break;
    }
}
