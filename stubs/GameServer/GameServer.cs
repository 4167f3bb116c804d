// The game's server stand-in (not the real server: no database, no balancing): listener, envelope, form and Data decoding, dispatch.
global using System;
global using System.Collections.Generic;
global using System.Linq;
global using Row = System.Collections.Generic.Dictionary<string, string>;
global using Rows = System.Collections.Generic.List<string[]>;
global using CI = eILSMSGClubInfo;
global using PL = eILSMSGPlayer;
global using MT = eILSMatchType;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using LitJson;

public partial class GameServer
{
	// Keys a reply case parses that its handler leaves to the defaults: C = club record, P = player list, any other an empty list.
	const string KEYS = "MyClubTotalData C P;MyClubData C P;MyClubInfo C;MyClubState C;MyPlayerList P;ShopList ShopBuyCoolList;TrainingCampList C P;CabinetList C P;ReceiveMail C P;MatchStart C;MatchGiveup C P;MatchResultClubExp C;MatchReward C;LeagueSeasonHistory LeagueSeasonHistoryList;TournamentJoin C;FriendInvitation C;DSLeagueSeasonHistory DSLeagueSeasonHistoryList;UpdateMannerPoint C;AssociationShopList ShopList";

	public class Request
	{
		public string Name;
		public NameValueCollection Form;
		public JsonData Data;
		public Club Club;
		public int Param;
		public Dictionary<string, object> Reply = new Dictionary<string, object>();

		public string Text(string k) { return Data != null && Data.ContainsKey(k) ? Data[k].ToString() : Form[k] ?? ""; }
		public int Number(string k) { return int.TryParse(Text(k), out int v) ? v : 0; }
		public object this[string k] { set { Reply[k] = value; } }
		public int Put(string k, object v) { Reply[k] = v; return 0; }
	}

	HttpListener m_listener;
	Dictionary<string, Func<Request, int>> m_mapHandler = new Dictionary<string, Func<Request, int>>();
	Dictionary<int, Club> m_mapClub = new Dictionary<int, Club>();
	int m_iSeq = 100;
	Random m_rnd = new Random();

	public GameServer() { Register(); }

	public void Start(int port)
	{
		m_listener = new HttpListener();
		m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/ILS/");
		m_listener.Start();
		new Thread(() => { while (m_listener.IsListening) try { Serve(m_listener.GetContext()); } catch (Exception) { } }) { IsBackground = true }.Start();
	}

	public void Stop() { m_listener.Close(); }

	// The messages received, in order (tests read it).
	public readonly List<string> Requests = new List<string>();

	void Serve(HttpListenerContext x)
	{
		Request q = new Request { Name = Path.GetFileNameWithoutExtension(x.Request.Url.AbsolutePath), Form = HttpUtility.ParseQueryString(new StreamReader(x.Request.InputStream).ReadToEnd()) };
		string s;
		lock (this) { Requests.Add(q.Name); s = Answer(q); }
		byte[] b = Encoding.UTF8.GetBytes(s);
		x.Response.ContentType = "application/json; charset=utf-8";
		x.Response.OutputStream.Write(b, 0, b.Length);
		x.Response.Close();
	}

	public static string Decrypt(string s)
	{
		byte[] b = Convert.FromBase64String(s.Replace(' ', '+'));
		using Aes a = Aes.Create();
		a.Key = Encoding.ASCII.GetBytes("ILSDataSecretKey");
		a.IV = b[..16];
		return Encoding.UTF8.GetString(a.DecryptCbc(b[16..], a.IV));
	}

	string Answer(Request q)
	{
		int msg = Enum.TryParse(q.Name, out eILSMessage m) ? (int)m : int.TryParse(q.Form["Message"], out int v) ? v : 0;
		m_mapClub.TryGetValue(q.Number("ClubID"), out q.Club);
		Season();
		int n = Notice(q);
		if (n != 0)
			return JsonMapper.ToJson(new Dictionary<string, object> { ["Message"] = n, ["ResultNumber"] = 0, ["Param"] = 0 });
		int r;
		try
		{
			if (q.Form["Data"] != null) q.Data = JsonMapper.ToObject(Decrypt(q.Form["Data"]));
			if (q.Club != null) Refresh(q.Club);
			r = m_mapHandler.TryGetValue(q.Name, out Func<Request, int> h) ? h(q) : 0;
			if (q.Club != null) Refresh(q.Club);
		}
		catch (Exception) { r = -1000000; }
		Dictionary<string, object> o = new Dictionary<string, object> { ["Message"] = msg, ["ResultNumber"] = r, ["Param"] = q.Param };
		foreach (string k in KEYS.Split(';').FirstOrDefault(e => e.Split(' ')[0] == q.Name)?.Split(' ').Skip(1) ?? new string[0])
			q.Reply.TryAdd(k == "C" ? "ClubInfo" : k == "P" ? "PlayerList" : k, k == "C" ? q.Club?.Record ?? Zero((int)CI.Num) : k == "P" && q.Club != null ? q.Club.Players : new Rows());
		foreach (KeyValuePair<string, object> e in q.Reply) o[e.Key] = e.Value;
		return JsonMapper.ToJson(o);
	}

	static string[] Zero(int w) { return Enumerable.Repeat("0", w).ToArray(); }

	// A record of enum T's width, fields named by T's members: Record<eILSMSGShop>("ItemID", 1, "Price", 10).
	public static string[] Record<T>(params object[] kv) where T : struct, Enum
	{
		string[] r = Zero((int)(object)Enum.Parse<T>("Num"));
		for (int i = 0; i < kv.Length; i += 2) if (Enum.TryParse((string)kv[i], true, out T f)) r[(int)(object)f] = Convert.ToString(kv[i + 1]);
		return r;
	}

	// The fields of record r named by S, as name/value pairs for Record.
	static object[] Map<S>(string[] r) where S : struct, Enum { return Enum.GetNames<S>().SkipLast(1).SelectMany(n => new object[] { n, r[(int)(object)Enum.Parse<S>(n)] }).ToArray(); }

	// A club's id, name, nation, level, emblem and introduction under the field names of prefix p, then kv, for Record.
	static object[] Who(Club o, string p, params object[] kv)
	{
		return new object[] { p + "ID", o?.Id ?? 0, p + "Name", o?.Name ?? "", p + "Nation", o?.Nation ?? "", p + "Level", o?[CI.Level] ?? 0, p + "Emblem", o?[CI.TeamEmblem] ?? 0,
			"Emblem", o?[CI.TeamEmblem] ?? 0, "ClubIntroduce", o?.Record[(int)CI.ClubIntroduce] ?? "" }.Concat(kv).ToArray();
	}

	public static int Now { get { return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(); } }
	static int Left(int t) { return Math.Max(0, t - Now); }
	static string Stamp { get { return DateTime.Now.ToString("yyyy-MM-dd HH:mm"); } }
	IEnumerable<Club> Clubs { get { return m_mapClub.Values; } }
	public static int Column(string[] r, Enum f) { return int.Parse(r[Convert.ToInt32(f)]); }
	public static void Set(string[] r, Enum f, object v) { r[Convert.ToInt32(f)] = Convert.ToString(v); }

	void On(string names, Func<Request, int> h) { foreach (string n in names.Split(' ')) m_mapHandler[n] = h; }

	void Register()
	{
		RegisterClub();
		RegisterSocial();
		RegisterShop();
		RegisterMatch();
		RegisterAssociation();
		RegisterEvent();
		RegisterSeason();
	}
}
