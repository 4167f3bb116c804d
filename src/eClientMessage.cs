/// <summary>Numbers in the client message table.</summary>
public enum eClientMessage
{
	WebServerConnect = 2,
}
