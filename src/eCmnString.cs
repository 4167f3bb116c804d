/// <summary>Numbers in the serverMsg and client message tables.</summary>
public enum eCmnString
{
	server_Notice_2 = 2,
	limit_DreamLeague = 64,
}
