/// <summary>
/// Join state, in which Left is 0 and Join is 1.
/// </summary>
public enum eILSTTJoinState
{
	Left,
	Join,
}
