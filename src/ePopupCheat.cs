/// <summary>Popup handles of the association panel.</summary>
public enum ePopupCheat
{
	AssociationClosure = 1,
	AssociationLeave,
	MemberRelease,
	MemberMandate,
}
