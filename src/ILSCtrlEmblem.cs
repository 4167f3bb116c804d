/*
 * Draws a four-part emblem, one sprite per part, indexed by the eEmblemPart value, so m_sprPart
 * needs four entries. SetEmblem has the emblem manager pick each part's item from one packed
 * parameter, then sets the sprite name and colour from emblem data. SetEmblemPreview changes a
 * single part the same way. SetEmblemOther sets one part by sprite name in white, optionally
 * blanking all four first.
 */
using UnityEngine;

public class ILSCtrlEmblem : ILSCtrl {

    public UISprite[] m_sprPart;

    public void SetEmblem(int iEmblemParam) {
        // Parts 0 to 3 are cast to eEmblemPart to select which item the parameter encodes for each
        // part.
        for (int i = 0; i < 4; ++i) {
            // 이 파트는 어떤 아이템?
            int index = ILSSingleton<ILSEmblemManager>.inst.GetEmblemPart((eEmblemPart)i, iEmblemParam);
            // 스프라이트 이름
            sDataEmblem data = ILSSingleton<ILSDataManager>.inst.GetEmblemData(i, index);
            m_sprPart[i].spriteName = data.szSpriteName;
            // 컬러
            m_sprPart[i].color = ILSSingleton<ILSColorManager>.inst.GetEmblemColor(data.iParam);
        }
    }

    public void SetEmblemPreview(eEmblemPart ePart, int index) {
        sDataEmblem data = ILSSingleton<ILSDataManager>.inst.GetEmblemData((int)ePart, index);
        m_sprPart[(int)ePart].spriteName = string.Format("{0}", data.szSpriteName);
        m_sprPart[(int)ePart].color = ILSSingleton<ILSColorManager>.inst.GetEmblemColor(data.iParam);
    }

    public void SetEmblemOther(eEmblemPart ePart, string spritName, bool bClearAll) {
        if (bClearAll) {
            for (int i = 0; i < 4; ++i) {
                m_sprPart[i].spriteName = string.Empty;
            }
        }

        m_sprPart[(int)ePart].spriteName = spritName;
        m_sprPart[(int)ePart].color = Color.white;
    }
}
