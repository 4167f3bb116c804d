/// <summary>Mail tabs; 1 to 3 are ILSCtrlItemMail categories.</summary>
public enum eCategoryMailList
{
	ALL,
	SKILL,
	ALARM = 3,
}
