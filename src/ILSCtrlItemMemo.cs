/*
 * Fills a text memo row: the body from param[3], the sender from param[2] in a coloured label
 * ordered for the text direction, category 3, and the sender as m_szItemName. Its two buttons are
 * redirected to the memo handlers and carry the record number.
 */
using UnityEngine;
public class ILSCtrlItemMemo : ILSCtrl {
    public UILabel m_lblContent1;
    public UILabel m_lblContent2;
    public ILoveSoccer.ILSButtonMessage m_btnGet;
    public ILoveSoccer.ILSButtonMessage m_btnDel;
    public string m_szSendName;

    public void SetMemoData(CMemo data) {
        //Param[0] : 레코드 번호

        int iGetID = System.Convert.ToInt32(data.param[0]);

        //Param[2] : 보낸 사람(device, tutorial, system, 설문조사, league, worldrank, auction, association), 
        m_szSendName = data.param[2];

        //본문 텍스트
        m_lblContent1.text = data.param[3];

        // Right-aligned languages put the sender before the dash.
        if(ILSDataManager.IsAlignRight()) {
            m_lblContent2.text = string.Format("[FF602b]{0}[-] [999999]-[-]", m_szSendName);
        } else {
            m_lblContent2.text = string.Format("[999999]-[-] [FF602b]{0}[-]", m_szSendName);
        }

        m_category = 3;
        m_szItemName = m_szSendName;

        //버튼 세팅
        m_btnGet.functionName = "OnClickMemoGet";
        // Renaming the functions makes clicks send OnClickMemoGet and OnClickMemoDel.
        m_btnDel.functionName = "OnClickMemoDel";

        if(m_btnGet != null) {
            // Both buttons carry the record number from param[0].
            m_btnGet.parameter = System.Convert.ToInt32(data.param[0]);
        }
        if(m_btnDel != null) {
            m_btnDel.parameter = System.Convert.ToInt32(data.param[0]);
        }
    }
}
