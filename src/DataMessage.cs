/// <summary>Keys of the client and popup message tables used by the friend panel.</summary>
public class DataMessage
{
	public const string	cancel		= "cancel";
	public const string	delete		= "delete";
	public const string	noResult	= "noResult";
	public const string	notEnoughCP	= "notEnoughCP";
	public const string	notEnoughMP	= "notEnoughMP";
	public const string	receiveMail	= "receiveMail";
	public const string	refuse		= "refuse";
	public const string	send		= "send";
	public const string	startMatch	= "startMatch";
	public const string	usingItem	= "usingItem";
}
