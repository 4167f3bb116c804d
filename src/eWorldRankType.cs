/// <summary>
/// World rank kind; Goal, value 0, is its only member.
/// </summary>
public enum eWorldRankType
{
	Goal,
}
