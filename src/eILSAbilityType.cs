/// <summary>The abilities a training changes, one per eStat.</summary>
public enum eILSAbilityType
{
	End = (int)eStat.Num,
}
