/*
 * Sets up a manual-topic row. It wires the row's checkbox option to the checkbox on the parent
 * list's or field's grid root, points the button at panelRoot, sets the title in the current
 * language and activates the row.
 */
using UnityEngine;
public class ILSCtrlItemManual : MonoBehaviour {

    public void SetData(sDataManual data, GameObject panelRoot, ILSCtrl checkRoot, int count) {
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

        // Unlike the league rows, the button gets no parameter; count only becomes the checkbox
        // id.
        UIButtonMessage button = this.gameObject.GetComponent<UIButtonMessage>();
        if(button != null) {
            button.target = panelRoot;
        }

        // szString is indexed by the current language's enum value, so it needs an entry for every
        // language.
        string szName = data.szString[(int)ILSDataManager.GetCurrentLang()];

        transform.Find("lblTitle").gameObject.GetComponent<UILabel>().text = szName;
        gameObject.SetActive(true);
    }
}
