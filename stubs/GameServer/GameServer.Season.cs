// The game's server stand-in (not the real server: no database, no balancing): its settings, coupons.
public partial class GameServer
{
	// Settings (README): the level new clubs start at.
	static int Env(string k, int d) { return int.TryParse(Environment.GetEnvironmentVariable(k), out int v) ? v : d; }
	int m_iClubLevel = Env("ILS_CLUB_LEVEL", 1);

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
