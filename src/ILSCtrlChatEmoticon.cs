/*
 * Emoticon picker for the chat popup. A click sends "@" plus the one-based index padded to two
 * digits (index 4 sends "@05"), then closes the picker. GetEmoticon maps such a one-based number
 * back to that icon's label text and returns an empty string outside 1 to 36.
 */
using UnityEngine;

public class ILSCtrlChatEmoticon : ILSCtrl {

    public Transform m_rootIcons;

    private void Awake() {

    }

    private void OnClickExit() {
        this.gameObject.SetActive(false);
    }

    private void OnClickEmoticon(int idx) {

        Transform emo = m_rootIcons.GetChild(idx).GetChild(0);
        UILabel emoLabel =  emo.gameObject.GetComponent<UILabel>();
        
        ILSCtrlPopupChatting chatting = (ILSCtrlPopupChatting)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupChatting); 
        chatting.EmoticonSend(string.Format("@{0:D2}", idx+1));
        
        OnClickExit();
    }

    public string GetEmoticon(int idx) {
        int emoIdx = idx -1;
        if (emoIdx < 0 || emoIdx > 35)
            return string.Empty;

        Transform emo = m_rootIcons.GetChild(idx-1).GetChild(0);

        UILabel emoLabel = emo.gameObject.GetComponent<UILabel>();
        return string.Format("{0}", emoLabel.text);
    }

}
