/// <summary>
/// One of my auctions, drawn as a listing; Tender shows the bids on it.
/// </summary>
public class ILSCtrlItemAuctionRegister : ILSCtrlItemAuction
{
	public void SetData(CAuctionRegister cAuctionInfo)
	{
		SetAuction(cAuctionInfo.param);
	}
}
