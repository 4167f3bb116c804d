/*
 * Tints a palette of colour swatches and forwards a pick to the chat popup. Awake colours the
 * first child of the i-th icon with m_colorList[i], so the list needs an entry for every icon. A
 * pick calls the popup's ChangeChatColor with the index and hides the table.
 */
using UnityEngine;

public class ILSCtrlChatColorTable : ILSCtrl {

    public Transform m_rootIcons;
    public Color[] m_colorList;

    private UISprite[] m_colorBox; 

    private void Awake() {
         
        for (int i = 0; i < m_rootIcons.childCount; ++i) {
            Transform box = m_rootIcons.GetChild(i).GetChild(0);
            UISprite boxSprite = box.gameObject.GetComponent<UISprite>();
            boxSprite.color = m_colorList[i];
        }
    }

    private void OnClickExit() {
        this.gameObject.SetActive(false);
    }

    public void OnClickColorPick(int idx) {
        ILSCtrlPopupChatting chatting = (ILSCtrlPopupChatting)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupChatting);
        chatting.ChangeChatColor(idx);
        Debug.Log("OnClickColorPick");
        OnClickExit();
    }


    
}
