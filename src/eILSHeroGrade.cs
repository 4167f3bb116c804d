/// <summary>
/// Card grades starting at 4: SuperStar is 4 and Regend is 5.
/// </summary>
public enum eILSHeroGrade
{
	SuperStar = 4,
	Regend,
}
