/*
 * Fills one VIP level row with the level, the GP needed and two benefit lines, and keeps the level
 * in m_iLevel.
 */
using ILoveSoccer;

public class ILSCtrlItemVIP : ILSCtrl
{
    public UILabel m_lblLevel; // VIP 레벨 
    public UILabel m_lblUsedGP; // 사용 GP 
    public UILabel m_lblBenefit1; // 혜택아이템 1 
    public UILabel m_lblBenefit2; // 혜택 첫날만 

    public int m_iLevel;

    public void SetData(sDataVIP data)
    {
        m_iLevel = data.iLevel;
        m_lblLevel.text = string.Format("Lv.{0}", data.iLevel);
        m_lblUsedGP.text = string.Format("{0:n0} GP", data.iNeedGP);

        // A GP benefit shows its raw amount; other types first look up the benefit key as an item
        // name.
        if (data.szKeyBenefit1_Type == "GP")
        {
            m_lblBenefit1.text = data.szKeyBenefit1 + " " + ILSSingleton<ILSDataManager>.inst.GetString("item", data.szKeyBenefit1_Type);
        }
        else
        {
            m_lblBenefit1.text = ILSSingleton<ILSDataManager>.inst.GetString("item", data.szKeyBenefit1) + " " + ILSSingleton<ILSDataManager>.inst.GetString("item", data.szKeyBenefit1_Type);
        }
        m_lblBenefit2.text = data.szKeyBenefit2;
    }
}
