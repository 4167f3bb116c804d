using System;

/// <summary>
/// An item of the association shop, paid with my contribution; Buy (its parameter is the item ID)
/// only works when my contribution covers the price.
/// </summary>
public class ILSCtrlItemAssosiationShopList : ILSCtrl
{
	public UILabel m_lblName;
	public UILabel m_lblPrice;
	public UISprite m_sprItem;
	public ILoveSoccer.ILSButtonMessage m_btnBuy;

	public void SetData(CShop cShop, int iMyContribution)
	{
		int iID = Convert.ToInt32(cShop.param[(int)eILSMSGShop.ItemID]);
		int iPrice = Convert.ToInt32(cShop.param[(int)eILSMSGShop.Price]);
		sDataItem item = ILSDataManager.inst.GetItem(iID);
		m_szItemName = m_lblName.text = ILSDataManager.inst.GetString("item", item.szKeyName);
		m_sprItem.spriteName = string.Format("Icon_Item_{0}", item.szKeyType);
		m_lblPrice.text = string.Format("{0:n0}", iPrice);
		m_btnBuy.parameter = iID;
		m_btnBuy.enabled = iMyContribution >= iPrice;
	}
}
