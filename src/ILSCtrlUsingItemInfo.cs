/*
 * Shows one active item or club subscription in a label pair with a live countdown.
 * SetUsingItemInfo reads the item code and remaining seconds from the club info params, turns them
 * into an absolute end time on the Time.time clock, sets the name label and starts StartCoolTime.
 * That coroutine redraws the remaining period every frame until m_fRemainTime reaches zero, then
 * may hide the object. m_fRemainTime and m_itemType are the state the two methods share, so
 * SetUsingItemInfo must run first.
 */
using UnityEngine;
using System.Collections;

public class ILSCtrlUsingItemInfo : ILSCtrl
{    
    string m_strName;
    string m_strDesc;

    float m_fRemainTime;

    int m_itemType;
    
    // UI
    public UILabel m_lblName;
    public UILabel m_lblDesc;

    public void SetUsingItemInfo(int itemType)
    {
        m_itemType = itemType;

        if (itemType == (int)eItemIdx.ClubTime)
        {
            const int DEFAULT_ITEM = 21000;
            // SubscriptionCool holds seconds left; adding m_fLastUpdateTimeClub gives an end time
            // comparable with Time.time.
            m_fRemainTime = System.Convert.ToInt32(ILSSingleton<ILSClubManager>.inst.m_cMyClubInfo.param[(int)eILSMSGClubInfo.SubscriptionCool]) + ILSClubManager.m_fLastUpdateTimeClub;

            int remainDay = System.Convert.ToInt32(ILSSingleton<ILSClubManager>.inst.m_cMyClubInfo.param[(int)eILSMSGClubInfo.SubscriptionDay]);

            float remain = System.Math.Max(0, m_fRemainTime - Time.time);
            // Hidden only when there are neither whole days nor running seconds left; either one
            // alone keeps it shown.
            if ((remainDay == 0) && remain == 0f)
            {
                gameObject.SetActive(false);
                return;
            }
            
            sDataItem tItemData = ILSSingleton<ILSDataManager>.inst.GetItem(DEFAULT_ITEM);
            m_strName = ILSSingleton<ILSDataManager>.inst.GetString("item", tItemData.szKeyName);

            if (m_lblName)
            {
                m_lblName.text = m_strName;
                if (remainDay > 0)
                {
                    // Appends the day count, e.g. "(3" + localized day + ")".
                    m_lblName.text += string.Format("({0}{1})", remainDay, ILSSingleton<ILSDataManager>.inst.GetString("time", "day"));
                }
            }
        }
        else
        {
            // For other items, param[itemType] holds the item code and the next slot holds its
            // remaining seconds.
            int itemCode = System.Convert.ToInt32(ILSSingleton<ILSClubManager>.inst.m_cMyClubInfo.param[itemType]);
            m_fRemainTime = System.Convert.ToInt32(ILSSingleton<ILSClubManager>.inst.m_cMyClubInfo.param[itemType + 1]) + ILSClubManager.m_fLastUpdateTimeClub;

            float remain = System.Math.Max(0, m_fRemainTime - Time.time);
            if (remain == 0)
            {
                gameObject.SetActive(false);
                m_fRemainTime = 0;
                return;
            }

            // With no item code it returns before activating or starting the countdown.
            if (itemCode == 0)
            {
                return;
            }

            sDataItem tItemData = ILSSingleton<ILSDataManager>.inst.GetItem(itemCode);
            m_strName = ILSSingleton<ILSDataManager>.inst.GetString("item", tItemData.szKeyName);

            if (m_lblName)
            {
                m_lblName.text = m_strName;
            }
        }

        gameObject.SetActive(true);

        // Started by name as a string.
        StartCoroutine("StartCoolTime");    
    }

    public IEnumerator StartCoolTime()
    {
        // Day count read once at the start and used after the loop to decide whether to hide.
        int remainDayOrigin = System.Convert.ToInt32(ILSSingleton<ILSClubManager>.inst.m_cMyClubInfo.param[(int)eILSMSGClubInfo.SubscriptionDay]);

        while (m_fRemainTime > 0)
        {
            float remain = System.Math.Max(0, m_fRemainTime - Time.time);

            // Zeroing here lets this pass draw a final 0 and then end the loop.
            if (remain <= 0)
            {
                m_fRemainTime = 0;
            }

            // Example: remain 90061 gives day 1, then 3661 gives hour 1, then 61 gives min 1 and
            // sec 1.
            int day = (int)(remain / 86400);
            remain = (int)(remain % 86400);

            int hour = (int)(remain / 3600);
            remain = (int)(remain % 3600);

            int min = (int)(remain / 60);
            int sec = (int)(remain % 60);

            m_strDesc = ILSSingleton<ILSDataManager>.inst.GetString("label", "period") + ": ";
            // Under an hour it shows minutes and seconds, under a day a localized hour/minute
            // template, otherwise a day/hour template.
            if (day == 0 && hour == 0)
            {
                m_strDesc += string.Format("{0}{1} {2}{3}", min, ILSSingleton<ILSDataManager>.inst.GetString("time", "min"), sec, ILSSingleton<ILSDataManager>.inst.GetString("time", "sec"));
            }
            else if (day == 0)
            {
                m_strDesc += string.Format(ILSSingleton<ILSDataManager>.inst.GetString("remainTime", "hour"), hour, min);
            }
            else
            {
                m_strDesc += string.Format(ILSSingleton<ILSDataManager>.inst.GetString("remainTime", "day"), day, hour);
            }

            m_lblDesc.text = m_strDesc;

            yield return null;
        }

        // A ClubTime entry that still had subscription days stays visible after its seconds run
        // out.
        if (m_itemType != (int)eItemIdx.ClubTime || remainDayOrigin == 0)
        {
            gameObject.SetActive(false);
        }
        yield break;
    }
}
