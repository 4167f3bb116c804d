/// <summary>One row of the association level table.</summary>
public class AssociationLevelData
{
	public int	iLevel;
	public int	iLimitMember;
}
