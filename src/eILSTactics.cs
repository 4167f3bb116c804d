/// <summary>Team tactics slots: attack and defense instruction.</summary>
public enum eILSTactics
{
	Default,
	Current,
	MaxTactics,
}
