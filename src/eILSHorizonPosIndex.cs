/// <summary>Count of the squad's formation indexes.</summary>
public enum eILSHorizonPosIndex
{
	ILSHorizonPosEnd = 18,
}
