using System;

/// <summary>
/// An auction on the listing tab: the player put up (name from its license, level, grade), the seller,
/// the lowest price and the time left; Tender (its parameter is the auction ID) opens the bids.
/// </summary>
public class ILSCtrlItemAuction : ILSCtrl
{
	public UILabel m_lblName;
	public UILabel m_lblLevel;
	public UISprite m_sprGrade;
	public UILabel m_lblClub;
	public UILabel m_lblPrice;
	public UILabel m_lblTime;
	public ILoveSoccer.ILSButtonMessage m_btnTender;

	public void SetData(int i, CAuctionRegister cAuctionInfo)
	{
		SetAuction(cAuctionInfo.param);
	}

	// Listed and closed auctions share the fields of eILSMSGAuctionRegister; CloseTime is the seconds left.
	protected void SetAuction(string[] p)
	{
		m_szItemName = m_lblName.text = ILSGlobal.GetRealPlayerCardName(string.Empty, Convert.ToInt32(p[(int)eILSMSGAuctionRegister.License]));
		m_lblLevel.text = string.Format("Lv.{0}/{1}", p[(int)eILSMSGAuctionRegister.Level], p[(int)eILSMSGAuctionRegister.MaxLevel]);
		m_sprGrade.spriteName = string.Format("Icon_Grade{0}", p[(int)eILSMSGAuctionRegister.Grade]);
		m_lblClub.text = p[(int)eILSMSGAuctionRegister.ClubName];
		m_lblPrice.text = string.Format("{0:n0} SP", Convert.ToInt32(p[(int)eILSMSGAuctionRegister.Lowest]));
		int iTime = Convert.ToInt32(p[(int)eILSMSGAuctionRegister.CloseTime]);
		m_lblTime.text = string.Format("{0:D2}:{1:D2}", iTime / 3600, iTime / 60 % 60);
		m_btnTender.parameter = Convert.ToInt32(p[(int)eILSMSGAuctionRegister.ID]);
	}
}
