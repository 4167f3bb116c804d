/// <summary>Popup handles of the friend panel.</summary>
public enum ePopupOkey
{
	DeleteFriend = 1,
	CancelFriend,
	RejectFriend,
	FriendMatch,
	UseMatchPoint,
	UseConditionPoint,
	ShopItemMatchPoint,
	ShopItemConditionPoint,
}
