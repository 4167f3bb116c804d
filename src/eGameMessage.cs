/// <summary>Numbers in the client message table.</summary>
public enum eGameMessage
{
	FriendRequest_int = 23,
	SaleComplete_int = 30,
	ChatBlocked_int = 47,
}
