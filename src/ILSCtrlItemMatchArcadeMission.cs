/*
 * Shows one arcade mission: it looks up the mission and its reward item, picks a title from the
 * tab and mission id, and sets the reward button's parameter and enabled state. It then writes the
 * reward text, aligns the title for right-to-left languages and hides the row when the mission is
 * complete.
 */
using UnityEngine;
using ILoveSoccer;

public class ILSCtrlItemMatchArcadeMission : ILSCtrl {
    public UILabel m_lblTitle;
    public UILabel m_lblReward;
    public ILoveSoccer.ILSButtonMessage m_btnReward;


    public void SetMissionData(int curTab, int missionID, bool bEnable, bool bComplete) {
        sDataArcadeMission data;
        // The lookup result is not checked, so an unknown id continues with a default
        // sArcadeMission value.
        ILSSingleton<ILSDataManager>.inst.m_mapArcadeMission.TryGetValue(missionID, out data);
        sDataItem itemData = ILSSingleton<ILSDataManager>.inst.GetItem(data.iReward);

        string szName = ILSSingleton<ILSDataManager>.inst.GetString("item", itemData.szKeyName);
        // In tab 7, mission 6's title gets the event label and 30, and the reward button always
        // sends 0.
        if(curTab == 7) {
            if(missionID == 6) {
                string szEventName = ILSSingleton<ILSDataManager>.inst.GetString("label", "event");
                m_lblTitle.text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("arcademission", missionID), szEventName, 30);
            } else {
                m_lblTitle.text = ILSSingleton<ILSDataManager>.inst.GetString("arcademission", missionID);
            }
            if(m_btnReward) {
                m_btnReward.parameter = 0;
                m_btnReward.GetComponent<UIImageButton>().isEnabled = bEnable;
            }
        } else {
            if(m_lblTitle) {
                // Outside tab 7, mission 5's format gets 5. Mission 6's gets the step label for
                // curTab + 1 and m_arcadeDifficultyReward[curTab]. Others use the mission data's
                // own id.
                if(missionID == 5) {
                    m_lblTitle.text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("arcademission", missionID), 5);
                } else if(missionID == 6) {
                    string szStep = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("label", "step"), curTab + 1);
                    m_lblTitle.text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("arcademission", missionID), szStep, ILSGlobal.m_arcadeDifficultyReward[curTab]);
                } else {
                    m_lblTitle.text = ILSSingleton<ILSDataManager>.inst.GetString("arcademission", data.iID);
                }
            }
            if(m_btnReward) {
                // Outside tab 7, the button sends the mission's id so the handler knows which
                // reward to claim.
                m_btnReward.parameter = data.iID;
                m_btnReward.GetComponent<UIImageButton>().isEnabled = bEnable;
            }
        }

        if(m_lblReward) {
            // The count precedes the item name only when it is above 1.
            if(data.iRewardCount > 1) {
                m_lblReward.text = string.Format("{0} {1}", data.iRewardCount, szName);
            } else {
                m_lblReward.text = szName;
            }
        }

        // The pivot is reset to left first, so a row reused after a right-aligned language does
        // not keep the right pivot.
        m_lblTitle.pivot = UIWidget.Pivot.Left;
        if(ILSDataManager.IsAlignRight()) {
            m_lblTitle.pivot = UIWidget.Pivot.Right;
            m_lblTitle.gameObject.GetComponent<ILSLocalLabel>().UpdateAlignRight(true);
        }
        // Completed missions are hidden and unfinished ones shown.
        gameObject.SetActive(!bComplete);
    }
}
