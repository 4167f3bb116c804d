/// <summary>Chat channels; the first is the club channel.</summary>
public enum eILSChannel
{
	Club = 1,
}
