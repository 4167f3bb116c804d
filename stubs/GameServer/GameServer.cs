// The game's server stand-in (not the real server: no database, no balancing): listener, envelope, form and Data decoding, dispatch.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using LitJson;

public partial class GameServer
{
	// Keys each reply case parses: C = club record, P = player list, KeyN = record of N, Key*N = list of N-wide records.
	const string KEYS = "MyClubTotalData C Daily4 P PriceInfo9;MyClubData C P;MyClubInfo C;MyClubState C;MyClubAlarm MyClubAlarm11;MyPlayerList P;MyMissionList MissionDailyList*3 MissionList*3 MissionTutorialList*3;ChatList ChatInfo1 ChatList*12;ShopList AdvertisementList*4 ShopBuyCoolList*2 ShopList*8;BuyPlayerCard P;BuyEquipment CabinetList*7;BuyETC ReceiveItemList*9;GPTicket GPTicket3;FriendList FriendList*17;FriendReceiveList FriendList*17;FriendRequestList FriendList*17;FriendSearch FriendList*17;FriendRecommend FriendList*17;FriendMatch C MatchAddStatsList*10 P;Addup P;Combine P;TrainingCampList C P;TrainingCamp P;TrainingCampComplete P;CabinetList CabinetList*7 C P;UpgradeEquipment CabinetList*7;MailList MailList*8;ReceiveMail C P ReceiveItemList*9;MissionTutorialList MissionTutorialList*3;MissionTutorialClear MissionTutorialList*3;MissionDailyList MissionDailyList*3;MissionList MissionList*3;ArcadeInfo ArcadeList*2;ArcadeMissionList ArcadeMissionList*11;ArcadeMatchTeamInfo MatchAddStatsList*10;LeagueRankerList LeagueRankerList*13;LeagueMatchTeamSearch C MatchAddStatsList*10 P;MatchStart C MatchResultList*22;MatchGiveup C P;MatchResult MatchResultList*22;MatchResultClubExp C MatchExp2;MatchResultPlayerExp MatchExp2 P;MatchResultRewardList MatchResultList*22;MatchReward C ReceiveItemList*9;LeagueSeasonHistory LeagueSeasonHistoryList*7;LeagueHistory MatchHistoryList*5;FriendlyMatchResultList MatchResultList*22;TournamentMatchResultList TournamentMatchResultList*13;PlayerUpgradeEquipment CabinetList*7;TournamentInfo TournamentInfoList*11;TournamentJoin C;NewSeasonAlarm WorldRankingNewSeason4;FriendInvitation C;ChatClubInfo ChatClubInfo15;DSLeagueInfo DSLeagueInfo6;DSLeagueClubList DSLeagueClubList*13;DSLeagueOtherLeagueInfo DSLeagueClubList*13;DSLeagueMatchTeamInfo C MatchAddStatsList*10 P;HomeInfo HomeInfinityInfo10 HomeDSLeagueInfo11 HomeTournamentInfoList*8 HomeLeagueInfo11;DSLeagueSeasonHistory DSLeagueSeasonHistoryList*8;NewDSSeasonAlarm DreamLeagueNewSeason5;LeagueInfo LeagueDailyList*2 LeagueInfo5;Enhance P;ExchangeInfo ExchangeInfo27;Exchange ExchangeInfo27 P;ExchangePlayerShuffle ExchangeInfo27;ATeamInfo ATeamInfoList*2 ATeamRankerList*7;ATeamMatchTeamInfo MatchAddStatsList*10;TrainingCampCancel P;EventItemList EventList*7;EventItemExchange EventList*7 ReceiveItemList*9;EventItemRankList EventRankerList*7;ExpTransfer P;TrainingCampEarlyComplete P;UpdateMannerPoint C;BuffEventList BuffEventInfoList*3;DSLeaguePlayerRecordList RecordPlayerList*17;LeaguePlayerRecordList RecordPlayerList*17;CollectionInfo CollectionList*2;CollectionPlayerList CollectionPlayerList*11;InfinityInfo InfinityAreaInfoList*14 InfinityInfo7;InfinityRankerList InfinityRankerList*9;InfinityMatchTeamInfo C MatchAddStatsList*10 P;NewInfinitySeasonAlarm ChallengeNewSeason9;InventoryItemList InventoryList*3;CombineEquipment CabinetList*7;LastSeasonRankInfo LastSeasonRankInfo8;AdvertisementList AdvertisementList*4;AdvertisementReward ReceiveItemList*9;AssociationInfo AssociationInfoList*30 AssociationMemberList*12;AssociationSearchList AssociationInfoList*30;AssociationMemberList AssociationMemberList*12;AssociationBuildingInfo AssociationBuildingInfo13;AssociationShopList ShopList*8;MemoList MemoList*4;ReadMemo MemoDetail4;EventMatchCool EventMatchCool2;Evolution P;BingoInfo BingoInfo2 BingoLineList*2 BingoPlayerList*2;HeroUpgrade P;ExchangeShuffleLock ExchangeInfo27;AuctionInfo AuctionRegisterList*16;AuctionRegisterList AuctionRegisterList*16;AuctionTenderList AuctionTenderList*9;AuctionCloseList AuctionCloseList*16;PriceInfo PriceInfo9";

	public class Q
	{
		public string Name;
		public NameValueCollection F;
		public JsonData D;
		public Club C;
		public int P;
		public Dictionary<string, object> O = new Dictionary<string, object>();

		public string S(string k) { return D != null && D.ContainsKey(k) ? D[k].ToString() : F[k] ?? ""; }
		public int I(string k) { return int.TryParse(S(k), out int v) ? v : 0; }
		public object this[string k] { set { O[k] = value; } }
	}

	HttpListener m_listener;
	Dictionary<string, Func<Q, int>> m_mapHandler = new Dictionary<string, Func<Q, int>>();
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

	void Serve(HttpListenerContext x)
	{
		Q q = new Q { Name = Path.GetFileNameWithoutExtension(x.Request.Url.AbsolutePath), F = HttpUtility.ParseQueryString(new StreamReader(x.Request.InputStream).ReadToEnd()) };
		string s;
		lock (this) s = Answer(q);
		byte[] b = Encoding.UTF8.GetBytes(s);
		x.Response.ContentType = "application/json";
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

	string Answer(Q q)
	{
		int msg = Enum.TryParse(q.Name, out eILSMessage m) ? (int)m : int.TryParse(q.F["Message"], out int v) ? v : 0;
		m_mapClub.TryGetValue(q.I("ClubID"), out q.C);
		if (q.C != null && q.F["LoginKey"] != null && q.F["LoginKey"] != q.C.Key)
			return JsonMapper.ToJson(new Dictionary<string, object> { ["Message"] = (int)eILSMessage.DuplicateLogin, ["ResultNumber"] = 0, ["Param"] = 0 });
		int r;
		try
		{
			if (q.F["Data"] != null) q.D = JsonMapper.ToObject(Decrypt(q.F["Data"]));
			if (q.C != null) Refresh(q.C);
			r = m_mapHandler.TryGetValue(q.Name, out Func<Q, int> h) ? h(q) : 0;
			if (q.C != null) Refresh(q.C);
		}
		catch (Exception) { r = -1000000; }
		Dictionary<string, object> o = new Dictionary<string, object> { ["Message"] = msg, ["ResultNumber"] = r, ["Param"] = q.P };
		foreach (string k in KEYS.Split(';').FirstOrDefault(e => e.Split(' ')[0] == q.Name)?.Split(' ').Skip(1) ?? new string[0])
		{
			string key = k == "C" ? "ClubInfo" : k == "P" ? "PlayerList" : k.TrimEnd('*', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
			if (q.O.ContainsKey(key)) continue;
			int w = int.Parse("0" + new string(k.Where(char.IsDigit).ToArray()));
			q.O[key] = k == "C" ? (q.C?.c ?? Zero(71)) : k == "P" ? (q.C?.p ?? new List<string[]>()) : k.Contains('*') ? new List<string[]>() : Zero(w);
		}
		foreach (KeyValuePair<string, object> e in q.O) o[e.Key] = e.Value;
		return JsonMapper.ToJson(o);
	}

	static string[] Zero(int w) { return Enumerable.Repeat("0", w).ToArray(); }

	// A record of enum T's width, fields named by T's members: R<eILSMSGShop>("ItemID", 1, "Price", 10).
	public static string[] R<T>(params object[] kv) where T : struct, Enum
	{
		string[] r = Zero((int)(object)Enum.Parse<T>("Num"));
		for (int i = 0; i < kv.Length; i += 2) if (Enum.TryParse((string)kv[i], out T f)) r[(int)(object)f] = Convert.ToString(kv[i + 1]);
		return r;
	}

	public static int Now { get { return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(); } }
	public static int V(string[] r, Enum f) { return int.Parse(r[Convert.ToInt32(f)]); }
	public static void Set(string[] r, Enum f, object v) { r[Convert.ToInt32(f)] = Convert.ToString(v); }

	void On(string names, Func<Q, int> h) { foreach (string n in names.Split(' ')) m_mapHandler[n] = h; }

	void Register()
	{
		RegisterClub();
		RegisterSocial();
		RegisterShop();
		RegisterMatch();
		RegisterAssociation();
	}
}
