/// <summary>
/// Player rank kind; Win, value 0, is its only member.
/// </summary>
public enum eILSPlayerRankType
{
	Win,
}
