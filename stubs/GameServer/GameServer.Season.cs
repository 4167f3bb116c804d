// The game's server stand-in (not the real server: no database, no balancing): its settings, server notices, coupons.
public partial class GameServer
{
	// Settings (README): the level new clubs start at, maintenance, the client version expected, blocked accounts.
	static int Env(string k, int d) { return int.TryParse(Environment.GetEnvironmentVariable(k), out int v) ? v : d; }
	int m_iClubLevel = Env("ILS_CLUB_LEVEL", 1), m_iMaintenance = Env("ILS_MAINTENANCE", 0), m_iVersion = Env("ILS_VERSION", 0);
	string[] m_szBlocked = (Environment.GetEnvironmentVariable("ILS_BLOCKED") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries);

	// The login keys given at login, with the club each was given to.
	Dictionary<string, int> m_mapKey = new Dictionary<string, int>();

	// A notice sent instead of the reply, or 0.
	int Notice(Q q)
	{
		if (m_iMaintenance == 1) return (int)eILSMessage.ServerCheck;
		if (q.I("Version") < m_iVersion) return (int)eILSMessage.VersionUpdate;
		if (m_szBlocked.Contains(q.S("Account")) || q.C != null && m_mapAcc.Any(e => e.Value.Club == q.C.Id && m_szBlocked.Contains(e.Key))) return (int)eILSMessage.AccountBlock;
		string key = q.F["LoginKey"];
		if (q.C == null || key == null || key == q.C.Key) return 0;
		return !m_mapKey.TryGetValue(key, out int id) ? (int)eILSMessage.AbnormalConnect : id == q.C.Id ? (int)eILSMessage.DuplicateLogin : (int)eILSMessage.AbnormalMessage;
	}

	// Coupons: code, type, reward item, count. A club uses a code once and one coupon of a type.
	static readonly string[][] COUPON = { new[] { "WELCOME", "1", "10004", "1" }, new[] { "SPGIFT", "2", "8", "1000" }, new[] { "SPGIFT2", "2", "8", "2000" } };

	void RegisterSeason()
	{
		On("ReceiveCoupon", q =>
		{
			string[] k = COUPON.FirstOrDefault(e => e[0] == q.S("CouponNumber").ToUpper());
			if (k == null) return 1;
			if (q.C["CP:" + k[0]] == 1) return 2;
			if (q.C["CPT:" + k[1]] == 1) return 3;
			q.C["CP:" + k[0]] = q.C["CPT:" + k[1]] = 1;
			Mail(q.C, "Coupon", "110", int.Parse(k[2]), int.Parse(k[3]));
			return 0;
		});
	}
}
