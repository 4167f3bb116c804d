/*
 * Builds selectable list rows, one setter for dream leagues and one for challenge groups. Both
 * link the row's checkbox option to the ILSCheckbox on the parent list's or field's grid root, and
 * point the row's button at panelRoot. They then set a localized title, orange for the player's
 * own entry, activate the row and show the check sprite only for that entry.
 */
using UnityEngine;
public class ILSCtrlItemLeagueList : ILSCtrl {
    public UISprite m_sprCheck;

    public void SetData(sDataDreamLeague data, GameObject panelRoot, ILSCtrl checkRoot, int count, bool bIsMyDreamLeague) {
        ILSCheckboxOption option = this.gameObject.GetComponent<ILSCheckboxOption>();
        // Both the option and checkRoot must exist. ILSCtrlList is tried before ILSCtrlField. If
        // checkRoot has neither, m_iID is still set but m_listRoot is left unchanged.
        if(option != null && checkRoot != null) {
            option.m_iID = count;
            if(checkRoot.gameObject.GetComponent<ILSCtrlList>() != null) {
                ILSCtrlList list = checkRoot.gameObject.GetComponent<ILSCtrlList>();
                option.m_listRoot = list.GetGridRoot().gameObject.GetComponent<ILSCheckbox>();
            } else if(checkRoot.gameObject.GetComponent<ILSCtrlField>() != null) {
                ILSCtrlField list = checkRoot.gameObject.GetComponent<ILSCtrlField>();
                option.m_listRoot = list.GetGridRoot().gameObject.GetComponent<ILSCheckbox>();
            }
        }

        ILoveSoccer.ILSButtonMessage button = this.gameObject.GetComponent<ILoveSoccer.ILSButtonMessage>();
        if(button != null) {
            button.target = panelRoot;
            // count serves as both the checkbox id and the button parameter, so a click and the
            // checkbox state point to the same index.
            button.parameter = count;
        }

        string szName = ILSSingleton<ILSDataManager>.inst.GetString("leaguename", data.szKeyLeagueName);

        // The row must have a child named "lblTitle" holding a UILabel.
        transform.Find("lblTitle").gameObject.GetComponent<UILabel>().text = bIsMyDreamLeague ? string.Format("[FFA800]{0}[-]", szName) : szName;
        gameObject.SetActive(true);

        // An alpha of zero hides the check sprite without deactivating it.
        m_sprCheck.alpha = bIsMyDreamLeague ? 1.0f : 0.0f;
    }

    public void SetData_Challenge(sDataChallengeReward data, GameObject panelRoot, ILSCtrl checkRoot, int count, bool bIsMyArea) {
        ILSCheckboxOption option = this.gameObject.GetComponent<ILSCheckboxOption>();
        if(option != null && checkRoot != null) {
            option.m_iID = count;
            if(checkRoot.gameObject.GetComponent<ILSCtrlList>() != null) {
                ILSCtrlList list = checkRoot.gameObject.GetComponent<ILSCtrlList>();
                option.m_listRoot = list.GetGridRoot().gameObject.GetComponent<ILSCheckbox>();
            } else if(checkRoot.gameObject.GetComponent<ILSCtrlField>() != null) {
                ILSCtrlField list = checkRoot.gameObject.GetComponent<ILSCtrlField>();
                option.m_listRoot = list.GetGridRoot().gameObject.GetComponent<ILSCheckbox>();
            }
        }

        ILoveSoccer.ILSButtonMessage button = this.gameObject.GetComponent<ILoveSoccer.ILSButtonMessage>();
        if(button != null) {
            button.target = panelRoot;
            button.parameter = count;
        }

        // Same wiring as the league setter, but the title comes from the "group" table using the
        // reward data's group key.
        string szName = ILSSingleton<ILSDataManager>.inst.GetString("group", data.szKeyGroupName);

        transform.Find("lblTitle").gameObject.GetComponent<UILabel>().text = bIsMyArea ? string.Format("[FFA800]{0}[-]", szName) : szName;
        gameObject.SetActive(true);

        m_sprCheck.alpha = bIsMyArea ? 1.0f : 0.0f;
    }
}
