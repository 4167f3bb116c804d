/*
 * Drives an NGUI UILabel from localized data. Awake caches the label, registers the component with
 * ILSDataManager and applies the current language at once. UpdateLocal fetches the text by
 * category and key, then swaps in the local font when needed. UpdateAlignRight mirrors left and
 * right pivots for right-aligned languages. It also re-wraps the label text to fit the label
 * width, breaking lines at spaces.
 */
using System;
using System.Text;
using UnityEngine;

// *Local 파라미터 순서
// 한국어 [Korean], 영어 [English],			중국어 [Chinese],		일본어 [Japanese],	독일어 [Germany],		인도네시아어 [Indonesia]
// 스페인어 [Spain], 프랑스어 [France],		이탈리아어 [Italian],	태국어 [Thai],		포르투갈어 [Portugal],
// 폴란드어 [Polish], 체코어 [Czech],		루마니아어 [Romania],	우크라이나어 [Ukraine]
public class ILSLocalLabel : ILSLocal
{
    public string m_LanguageCategory = "label";
    public string m_LanguageKey = string.Empty;
    /// <summary>
    /// Mirrors the label text each time a lookup replaces it.
    /// </summary>
    string originText = string.Empty;
    UILabel label;
    public bool bIsAlignSide;

    void Awake()
    {
        // Cached before registering so the first UpdateLocal can use it; without a UILabel both
        // methods skip their label work.
        label = gameObject.GetComponent<UILabel>();
        ILSDataManager.AddLocalLabel(this);
        UpdateLocal();
    }

    public override void UpdateLocal()
    {
        // An empty key skips the lookup, and a null result keeps whatever text the label already
        // shows.
        if (m_LanguageKey != string.Empty && label != null)
        {
            string str = ILSSingleton<ILSDataManager>.inst.GetString(m_LanguageCategory, m_LanguageKey);
            if (str != null)
            {
                label.text = str;
                if (originText != label.text)
                {
                    originText = label.text;
                }
            }
        }
        if (label != null)
        {
            // The local font replaces the current one when the label has none, when the language
            // is right-aligned, or when the font lists fewer than two font names.
            if ((label.trueTypeFont == null) || (ILSDataManager.IsAlignRight()))
            {
                label.trueTypeFont = ILSDataManager.GetLocalFont();
            }
            else if (label.trueTypeFont.fontNames.Length < 2)
            {
                label.trueTypeFont = ILSDataManager.GetLocalFont();
            }
        }
    }

    public void UpdateAlignRight(bool bAlign = true)
    {
        if (label == null)
            return;
        // Only left and right pivot variants are mirrored, and only when bAlign is true; the text
        // rewrap below depends on IsAlignRight alone.
        if (bAlign)
        {
            if (ILSDataManager.IsAlignRight())
            {
                if (label.pivot == UIWidget.Pivot.Left)
                    label.pivot = UIWidget.Pivot.Right;
                else if (label.pivot == UIWidget.Pivot.TopLeft)
                    label.pivot = UIWidget.Pivot.TopRight;
                else if (label.pivot == UIWidget.Pivot.BottomLeft)
                    label.pivot = UIWidget.Pivot.BottomRight;
            }
            else
            {
                if (label.pivot == UIWidget.Pivot.Right)
                    label.pivot = UIWidget.Pivot.Left;
                else if (label.pivot == UIWidget.Pivot.TopRight)
                    label.pivot = UIWidget.Pivot.TopLeft;
                else if (label.pivot == UIWidget.Pivot.BottomRight)
                    label.pivot = UIWidget.Pivot.BottomLeft;
            }
        }
        if (ILSDataManager.IsAlignRight() == false)
            return;
        // Reversing the whole string turns each line backward and puts the lines in reverse order;
        // the second reversal at the end restores both, so only inserted breaks change.
        string szText = label.text;
        string szOriginal = szText;
        szText = string.Empty;
        for (int i = szOriginal.Length - 1; i >= 0; i--)
            szText += szOriginal[i];

        Debug.Log(string.Format("텍스트 : {0}", szText));
        if (string.IsNullOrEmpty(szText) == false)
        {
            string[] splitter = szText.Split('\n');
            string newText = string.Empty;
            for (int i = 0; i < splitter.Length; i++)
            {
                int cur = 0;
                while (cur < splitter[i].Length)
                {
                    // Refreshes NGUIText from this label before each measure, so the fit uses this
                    // label's font and size.
                    label.UpdateNGUIText();
                    // count is used as the number of trailing characters of the rest that do not
                    // fit. For "abc def ghi" with count 4, temp is "abc def", the break falls at
                    // its space, "abc" is kept and cur moves to 4.
                    int count = ILSGlobal.CalculateOffsetToFit(splitter[i].Substring(cur), 0);
                    string temp =
                        string.Format("{0}",
                        splitter[i].Substring(cur,
                        splitter[i].Length - count - cur));
                    // A count of 0 means the rest fits whole, so it is taken without searching for
                    // a space.
                    int spaceIndex = count == 0 ? -1 : temp.LastIndexOf(' ');
                    Debug.Log(string.Format("cur {0}, count {1}, spaceIndex : {2}", cur, splitter[i].Length - count - cur, spaceIndex));
                    if (spaceIndex == -1)
                    {
                        newText += temp;
                        Debug.Log(string.Format("\"{0}\"", splitter[i].Substring(cur, splitter[i].Length - count - cur)));
                        cur += splitter[i].Length - count - cur;
                    }
                    else
                    {
                        newText += string.Format("{0}", splitter[i].Substring(cur, spaceIndex));
                        Debug.Log(string.Format("\"{0}\"", splitter[i].Substring(cur, spaceIndex)));

                        Debug.Log(string.Format("총 {0} : {1}부터, {2}개", splitter[i].Length, cur, spaceIndex));
                        cur += spaceIndex + 1;
                    }
                    // When no more than three characters remain, they join the current piece
                    // instead of starting a new line.
                    if (cur >= splitter[i].Length - 3)
                    {
                        newText += string.Format("{0}", splitter[i].Substring(cur, splitter[i].Length - cur));
                        cur += splitter[i].Length - cur;
                    }
                    else if (count != 0)
                    {
                        newText += string.Format("\n");
                    }
                }
                // Puts back the original line breaks between pieces, but not after the last one.
                if (i != splitter.Length - 1)
                {
                    newText += string.Format("\n");
                }
            }
            szText = string.Empty;
            for (int i = newText.Length - 1; i >= 0; i--)
                szText += newText[i];
        }
        label.text = szText;
    }
}
