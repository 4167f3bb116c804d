/// <summary>
/// League kind; Normal, value 0, is its only member.
/// </summary>
public enum eLeaugeType
{
	Normal,
}
