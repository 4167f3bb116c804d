/// <summary>
/// Result code; OK, value 0, is its only member.
/// </summary>
public enum eResultWAS
{
	OK,
}
