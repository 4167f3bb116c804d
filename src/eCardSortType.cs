/// <summary>
/// Four card sort orders, by grade or level, high or low, 0 to 3.
/// </summary>
public enum eCardSortType
{
	GradeHigh = 0,
	GradeLow,
	LevelHigh,
	LevelLow
};
