/*
 * Shows a random two-digit number that the player must type back on a number pad. A match clears
 * the macro-check record and flag, closes the popup, and releases the collider taken in SetPopup.
 */
using UnityEngine;

public class ILSCtrlPopupCheckMacro : ILSCtrl
{
    public UILabel m_lblInput;
    public UILabel m_lblText;

    int m_iRandNumber;
    public void SetPopup()
    {
        gameObject.SetActive(true);
        ILSCtrlManager.inst.SetCollider(gameObject);

        // The integer overload excludes the maximum, so the target is 10 to 98 and always two
        // digits.
        m_iRandNumber = Random.Range(10, 99);
        m_lblText.text = string.Format("{0}", m_iRandNumber);
        m_lblInput.text = string.Empty;
    }

    private void OnClickNumberPad(int index)
    {
        // Index -1 is the clear key.
        if (-1 == index)
        {
            m_lblInput.text = string.Empty;
        }
        else
        {
            m_lblInput.text += string.Format("{0}", index);

            // The check runs at two digits. For a target of 42, pressing 4 then 2 matches, while 4
            // then 3 clears the input for another try.
            if (2 <= m_lblInput.text.Length)
            {
                int check = System.Convert.ToInt32(m_lblInput.text);
                if (check == m_iRandNumber)
                {
                    ILSDataManager.inst.ClearCheckingMacroRecord();
                    ILSDataManager.m_bMacroChecking = false;
                    gameObject.SetActive(false);
                    ILSCtrlManager.inst.ReleaseCollider(gameObject);
                }
                else m_lblInput.text = string.Empty;
            }
        }
    }
}
