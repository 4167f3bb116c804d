/// <summary>
/// Push service kind; FCM, value 0, is its only member.
/// </summary>
public enum ePUSH_TYPE
{
	FCM,
}
