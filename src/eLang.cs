/// <summary>UI language, in the order of the ILSLocal* arrays.</summary>
public enum eLang
{
	KR,
}
