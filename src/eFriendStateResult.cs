/// <summary>
/// Friend state results, numbered 0 for Delete through 4 for Reject.
/// </summary>
public enum eFriendStateResult
{
	Delete,
	Addup,
	Cancel,
	Accept,
	Reject,
}
