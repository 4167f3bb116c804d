// The game's server stand-in (not the real server: no database, no balancing): its settings.
public partial class GameServer
{
	// Settings (README): the level new clubs start at.
	static int Env(string k, int d) { return int.TryParse(Environment.GetEnvironmentVariable(k), out int v) ? v : d; }
	int m_iClubLevel = Env("ILS_CLUB_LEVEL", 1);
}
