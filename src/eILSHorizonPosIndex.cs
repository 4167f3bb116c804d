/// <summary>One past the last squad position (eILSFormation.Sub6): the size of a table indexed by position.</summary>
public enum eILSHorizonPosIndex
{
	ILSHorizonPosEnd = eILSFormation.Sub6 + 1,
}
