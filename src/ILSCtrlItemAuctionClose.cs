/// <summary>
/// A closed auction, drawn as a listing; Tender shows the bids it had.
/// </summary>
public class ILSCtrlItemAuctionClose : ILSCtrlItemAuction
{
	public void SetData(CAuctionClose cAuctionClose)
	{
		SetAuction(cAuctionClose.param);
	}
}
