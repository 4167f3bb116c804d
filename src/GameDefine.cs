/// <summary>Fixed keys and limits of the mail and match panels.</summary>
public class GameDefine
{
	public const string	ASOCIATION_MAIL_KEY				= "Association_Mail";
	public const string	AUCTION_MAIL_KEY				= "Auction_Mail";
	/// <summary>
	/// This is a key of a client message, not a level value; the level limits are the int constants
	/// below.
	/// </summary>
	public const string	CLIENT_MESSAGE_LIMIT_LV			= "limitLv";
	public const int	CON_LEVEL_LIMIT_WORLD_RANKING	= 5;
	public const int	CON_LEVEL_CHALLENGE				= 30;
	public const int	POPUP_INFO						= 0;
	/// <summary>
	/// The mail-key text numbers run 201 to 204 in a row: invite, release, closure, join.
	/// </summary>
	public const int	TEXTNUMBER_MAILKEY_INVITE		= 201;
	public const int	TEXTNUMBER_MAILKEY_RELEASE		= 202;
	public const int	TEXTNUMBER_MAILKEY_CLOSURE		= 203;
	public const int	TEXTNUMBER_MAILKEY_JOIN			= 204;
}
