/// <summary>
/// Device kind; Adrid, value 0, is its only member.
/// </summary>
public enum eDEVICE
{
	Adrid,
}
