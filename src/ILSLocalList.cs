using System;
using UnityEngine;

// *Local 파라미터 순서
// 한국어 [Korean], 영어 [English],			중국어 [Chinese],		일본어 [Japanese],	독일어 [Germany],		인도네시아어 [Indonesia]
// 스페인어 [Spain], 프랑스어 [France],		이탈리아어 [Italian],	태국어 [Thai],		포르투갈어 [Portugal],
// 폴란드어 [Polish], 체코어 [Czech],		루마니아어 [Romania],	우크라이나어 [Ukraine]
public class ILSLocalList : ILSLocal
{
    /// <summary>
    /// Category and keys name entries in the localised string data; items are rebuilt in key order.
    /// </summary>
    public string szCategory;   //로컬 데이터안에 프로퍼티 명
    public string[] szKey;    //로컬 데이터안에 프로퍼티 명

    UIPopupList popupList;

    void Awake()
    {
        popupList = gameObject.GetComponent<UIPopupList>();
        ILSDataManager.AddLocalLabel(this);
        UpdateLocal();
    }

    public override void UpdateLocal()
    {
        if (szCategory != string.Empty)
        {
            // Items are cleared first so repeated language changes do not append duplicates.
            popupList.items.RemoveRange(0, popupList.items.Count);
            for (int i = 0; i < szKey.Length; ++i)
            {
                popupList.items.Add(ILSSingleton<ILSDataManager>.inst.GetString(szCategory, szKey[i]));
            }
            // Selection resets to the first key, so szKey must hold at least one entry.
            popupList.value = ILSSingleton<ILSDataManager>.inst.GetString(szCategory, szKey[0]);
        }

        if (popupList != null)
        {
            if ((popupList.trueTypeFont == null) || (ILSDataManager.IsAlignRight()))
            {
                popupList.trueTypeFont = ILSDataManager.GetLocalFont();
            }
            else if (popupList.trueTypeFont.fontNames.Length < 2)
            {
                popupList.trueTypeFont = ILSDataManager.GetLocalFont();
            }
        }
    }
}
