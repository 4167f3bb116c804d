/*
 * Fills an arcade stage row from iID, which packs the step into the thousands and the team into
 * the rest. Example: 3004 is step index 2, shown as "Step 3", with team 4 and number label "5".
 * The row also shows five progress pips, a completion mark and a percentage, counted differently
 * for event stages.
 */
using UnityEngine;
using ILoveSoccer;

public class ILSCtrlItemMatchArcade : ILSCtrl {
    public UISprite m_sprPhoto;
    public UISprite m_sprBG;
    public UISprite m_sprCompl;

    public UILabel m_lblNumber;
    public UILabel m_lblGrade;
    public UILabel m_lblTeamName;
    public UILabel m_lblLevel;
    public UILabel m_lblProgress;
    public UISprite[] m_sprProgress;
    public Color[] m_tabColor;

    public void SetArcadeData(sDataArcade data, int missionProgress, bool isEvent) {
        m_lblTeamName.text = ILSSingleton<ILSDataManager>.inst.GetString("player", data.iID % 1000);
        m_lblLevel.text = string.Format("[030303]Lv.[-]{0}", data.iLevel);

        if(isEvent == true) {
            // In event stages all five pips turn on together. Completion means progress equal to
            // 1, and the percentage is 100 or 0.
            for(int i = 0; i < 5; i++) {
                m_sprProgress[i].gameObject.SetActive(missionProgress > 0 ? true : false);
            }
            m_sprCompl.gameObject.SetActive(missionProgress == 1 ? true : false);
            m_lblProgress.text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("arcademission", "progress"), missionProgress > 0 ? 100 : 0);
        } else {
            // In normal stages the first missionProgress pips turn on and 5 means complete. The
            // percentage is progress times 20, so 3 gives 60.
            for(int i = 0; i < 5; i++) {
                m_sprProgress[i].gameObject.SetActive(missionProgress > i ? true : false);
            }
            m_sprCompl.gameObject.SetActive(missionProgress == 5 ? true : false);
            m_lblProgress.text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("arcademission", "progress"), missionProgress * 20);
        }

        m_lblNumber.text = string.Format("{0}", (data.iID % 1000) + 1);
        int iArcadeIndex = (data.iID / 1000) - 1;
        // The background takes the RGB of the step's entry in m_tabColor but keeps its current
        // alpha. m_tabColor must be longer than the step index.
        m_sprBG.color = new Color(m_tabColor[iArcadeIndex].r, m_tabColor[iArcadeIndex].g, m_tabColor[iArcadeIndex].b, m_sprBG.color.a);

        m_lblGrade.text = string.Format("Step {0}", iArcadeIndex + 1);
        // Step index 6, meaning ids in the 7000s, is labelled "Event" instead of a step number.
        if(iArcadeIndex == 6) {
            m_lblGrade.text = "Event";
        }

        // This equals iID mod 1000, the team code that names the photo sprite.
        int iTeamCode = data.iID - (data.iID / 1000) * 1000;
        if(m_sprPhoto != null) {
            m_sprPhoto.spriteName = string.Format("{0}", iTeamCode);
        }
    }
}
