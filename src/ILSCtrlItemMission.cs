/*
 * Fills one mission row: the title from the mission string table, the reward name and count,
 * progress as current over target, the type icon, and a reward button whose parameter carries the
 * mission ID.
 */
using ILoveSoccer;
using UnityEngine;

public class ILSCtrlItemMission : ILSCtrl
{
    public UILabel m_lblTitle; // 미션 타이틀 
    public UILabel m_lblReward; // 보상 텍스트
    public UILabel m_lblDetail; // 미션 진행 상태 
    public UISprite m_sprType; // 미션 타입  
    public ILSButtonMessage m_btnReward; // 보상 버튼 
    public void SetData(sDataMission data, int iCount, bool bComplete)
    {
        sDataItem fMyItem = ILSSingleton<ILSDataManager>.inst.GetItem(data.iReward);
        // A reward item whose ID is 0 stops the fill here and leaves every label as it was.
        if (fMyItem.iID == 0) return;
        string szReward = ILSSingleton<ILSDataManager>.inst.GetString("item", fMyItem.szKeyName);
        if (data.szDesc2 == string.Empty)
        {
            m_lblTitle.text = ILSSingleton<ILSDataManager>.inst.GetString("mission", data.szDesc1);     
        }
        else
        {
            m_lblTitle.text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("mission", data.szDesc1), data.szDesc2);
        }

        if (data.iRewardCount > 1) m_lblReward.text = string.Format("{0} {1}", data.iRewardCount, szReward);
        else m_lblReward.text = szReward; 

        m_lblDetail.text = string.Format("({0}/{1})", iCount, data.iCount);
        m_sprType.spriteName = data.szIconName;

        bool bEnable = false;
        // The button shows only for unfinished missions and becomes clickable once progress
        // reaches the target; for example, 3 of 5 gives "(3/5)" and a disabled button.
        if (!bComplete)
        {
            if (data.iCount <= iCount) bEnable = true;
            m_btnReward.gameObject.SetActive(true);
        }
        else
        {
            m_btnReward.gameObject.SetActive(false);      
        }
        
        m_btnReward.parameter = data.iID;
        m_btnReward.GetComponent<UIImageButton>().isEnabled = bEnable;
    }
}
