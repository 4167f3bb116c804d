// The game's server stand-in (not the real server: no database, no balancing): mail, memos, friends, chat, missions.
public partial class GameServer
{
	Rows m_listChat = new Rows();

	static int MissionKind(int id) { return id / 1000 == 5 ? 0 : id / 1000 == 1 ? 1 : 2; }

	List<Row> MissionRows(int kind) { return m_listMission.Where(r => MissionKind(Field(r, "iID")) == kind).ToList(); }

	// Rows of one kind: 0 tutorial [ID, Clear, Complete], 1 daily [ID, Count, Complete], 2 achievement chains [MaxID, Count, CompleteID].
	Rows MissionList(Club c, int kind)
	{
		if (kind == 2)
			return MissionRows(2).GroupBy(r => Field(r, "iID") / 100).Select(g => new[] { g.Max(r => Field(r, "iID")).ToString(), c["A" + g.Key].ToString(), c["AC" + g.Key].ToString() }).ToList();
		return MissionRows(kind).Select(r => Field(r, "iID")).Select(id => kind == 0 ? new[] { id.ToString(), Flag(c["T" + id]).ToString(), (c["T" + id] / 2).ToString() }
			: new[] { id.ToString(), c["D:M" + id].ToString(), c["D:K" + id].ToString() }).ToList();
	}

	// Every mission as [ID, ready to claim, claimed], for the alarm.
	IEnumerable<string[]> Missions(Club c)
	{
		foreach (Row r in m_listMission)
		{
			int id = Field(r, "iID"), k = MissionKind(id), g = id / 100;
			bool done = k == 0 ? c["T" + id] == 2 : k == 1 ? c["D:K" + id] == 1 : c["AC" + g] >= id;
			bool ready = k == 0 ? c["T" + id] >= 1 : k == 1 ? c["D:M" + id] >= Field(r, "iCount") : c["AC" + g] == id - 1 || (c["AC" + g] == 0 && id % 100 == 0) ? c["A" + g] >= Field(r, "iCount") : false;
			yield return new[] { id.ToString(), Flag(ready ? 1 : 0).ToString(), Flag(done ? 1 : 0).ToString() };
		}
	}

	// One more for the daily missions and achievement chains that ask for one of these (their text keys).
	void Count(Club c, params string[] ask)
	{
		List<Row> l = m_listMission.Where(r => ask.Contains(r["szDesc1"])).ToList();
		foreach (Row r in l.Where(r => MissionKind(Field(r, "iID")) == 1)) c["D:M" + Field(r, "iID")]++;
		foreach (int g in l.Where(r => MissionKind(Field(r, "iID")) == 2).Select(r => Field(r, "iID") / 100).Distinct()) c["A" + g]++;
	}

	int MissionReward(Request q, int id)
	{
		Row r = Row(m_listMission, "iID", id);
		Mail(q.Club, "System", id / 1000 == 5 ? "101" : "100", Field(r, "iReward"), Field(r, "iRewardCount"));
		return 0;
	}

	string[] FriendRow(Club me, Club o)
	{
		return Record<eILSMSGFriend>(Who(o, "Club", "WorldRankingPoint", o[CI.WorldRankingPoint], "State", me.Friends.TryGetValue(o.Id, out int s) ? s : 0, "RequestTime", DateTimeOffset.FromUnixTimeSeconds(me["FR" + o.Id]).LocalDateTime.ToString("yyyy-MM-dd HH:mm"), "Match", me["D:FM" + o.Id] == 0 ? 1 : 0,
			"Trophy", 1 - me["D:FT" + o.Id], "Win", me["FW" + o.Id], "Draw", me["FD" + o.Id], "Lose", me["FL" + o.Id]));
	}

	int Friends(Request q, IEnumerable<Club> l)
	{
		return q.Put("FriendList", l.Where(o => o != q.Club).Select(o => FriendRow(q.Club, o)).ToList());
	}

	IEnumerable<Club> ByState(Club c, int s) { return c.Friends.Where(e => e.Value == s && m_mapClub.ContainsKey(e.Key)).Select(e => m_mapClub[e.Key]); }

	void Link(Club a, Club b, int sa, int sb)
	{
		if (sa == 0) { a.Friends.Remove(b.Id); b.Friends.Remove(a.Id); return; }
		a.Friends[b.Id] = sa;
		b.Friends[a.Id] = sb;
	}

	void RegisterSocial()
	{
		On("MailList", q =>
		{
			q.Club.Mails.RemoveAll(m => int.Parse(m[7]) < Now);
			IEnumerable<string[]> l = q.Club.Mails.Select(m => m.Take(7).Append((int.Parse(m[7]) - Now).ToString()).ToArray());
			return q.Put("MailList", (q.Number("Reverse") == 1 ? l.Reverse() : l).ToList());
		});
		On("ReceiveMail", q =>
		{
			Club c = q.Club;
			string[] m = c.Mails.Find(r => r[0] == q.Text("MailID"));
			if (m == null || int.Parse(m[7]) < Now) return 1;
			string t = Item(int.Parse(m[4]))?["szKeyType"] ?? "";
			if (t.Contains("card") && c.Players.Count >= c[CI.PlayerCardMaxCount]) return 101;
			if (t.Contains("equip") && c.Cabinet.Count >= c[CI.CabinetMaxCount]) return 201;
			c.Mails.Remove(m);
			bool parcel = m_mapParcel.Remove(int.Parse(m[0]), out string[] card);
			if (parcel)
			{
				c.Players.Add(card);
				card[1] = c.Id.ToString();
				card[2] = c.Name;
				q["ReceiveItemList"] = new Rows { Received(0, 1, 1, int.Parse(card[0]), int.Parse(card[3]), int.Parse(card[5])) };
			}
			// The client reads a card or equipment (types 1, 4, 11, 12, 13) as item 0 and shows its popup.
			else q["ReceiveItemList"] = Give(c, int.Parse(m[4]), int.Parse(m[5])).Select(r => new[] { "1", "4", "11", "12", "13" }.Contains(r[1]) ? r.Skip(1).Prepend("0").ToArray() : r).ToList();
			q.Param = parcel || t.Contains("card") ? 1 : 0;
			return 0;
		});
		On("DeleteMail", q => { q.Club.Mails.RemoveAll(r => r[0] == q.Text("MailID")); return 0; });
		On("MemoList", q => q.Put("MemoList", q.Club.Memos.Select(m => new[] { m[0], m[1], m[2], m[5] }).ToList()));
		On("SendMemo", q =>
		{
			Club o = ClubByName(q.Text("ReceiveClubName"));
			if (o == null) return 1;
			o.Memos.Add(new[] { (++m_iSeq).ToString(), q.Club.Id.ToString(), q.Club.Name, q.Text("Text"), "0", Stamp });
			return 0;
		});
		On("ReadMemo", q =>
		{
			string[] m = q.Club.Memos.Find(r => r[0] == q.Text("MemoID"));
			if (m == null) return 1;
			m[4] = "1";
			return q.Put("MemoDetail", m.Take(4).ToArray());
		});
		On("DeleteMemo", q => { q.Club.Memos.RemoveAll(r => r[0] == q.Text("MemoID")); return 0; });

		On("FriendList", q => Friends(q, ByState(q.Club, 10)));
		On("FriendRequestList", q => Friends(q, ByState(q.Club, 20)));
		On("FriendReceiveList", q => Friends(q, ByState(q.Club, 30)));
		On("FriendSearch", q => q.Text("SearchClubName").Trim() == "" ? 1 : Friends(q, Clubs.Where(o => o.Name.Contains(q.Text("SearchClubName")))));
		On("FriendRecommend", q => Friends(q, Clubs.Where(o => !q.Club.Friends.ContainsKey(o.Id)).Take(10)));
		On("FriendAdd FriendCancel FriendDelete FriendAccept FriendReject", q =>
		{
			Club c = q.Club;
			if (!m_mapClub.TryGetValue(q.Number(q.Name.Substring(6) + "ClubID"), out Club o)) return 1;
			int s = c.Friends.TryGetValue(o.Id, out int v) ? v : 0, full = 30;
			switch (q.Name)
			{
				case "FriendAdd":
					if (s != 0 || o == c) return 1;
					if (ByState(o, 30).Count() >= full) return 2;
					if (ByState(c, 10).Count() >= full) return 3;
					Link(c, o, 20, 30);
					o["FR" + c.Id] = Now;
					break;
				case "FriendDelete":
					if (s != 10) return 2;
					if (c["D:FDel"]++ >= 5) return 1;
					Link(c, o, 0, 0);
					break;
				case "FriendAccept":
					if (s != 30) return 1;
					if (ByState(c, 10).Count() >= full) return 2;
					if (ByState(o, 10).Count() >= full) return 3;
					Link(c, o, 10, 10);
					break;
				default:
					if (s != (q.Name == "FriendCancel" ? 20 : 30)) return 1;
					Link(c, o, 0, 0);
					break;
			}
			return 0;
		});
		On("FriendTrophy", q =>
		{
			if (q.Club["D:FT" + q.Number("TrophyClubID")] == 1 || !m_mapClub.TryGetValue(q.Number("TrophyClubID"), out Club o)) return 1;
			q.Club["D:FT" + o.Id] = 1;
			o[CI.TP]++;
			o[CI.AchieveTP]++;
			Count(q.Club, "m1004");
			return 0;
		});
		On("FriendMatch", q =>
		{
			if (!q.Club.Friends.TryGetValue(q.Number("MatchClubID"), out int s) || s != 10) return 1;
			if (q.Club["D:FM" + q.Number("MatchClubID")] >= 5) return 2;
			return Opponent(q, m_mapClub[q.Number("MatchClubID")]);
		});

		On("FriendInvitation", q => { q.Club[CI.FriendInvite]++; Mail(q.Club, "System", "110", 5, 1); return 0; });
		On("SendChat", q =>
		{
			Club c = q.Club, o = null;
			if (c["ChatBlock"] > Now) { q.Param = c["ChatBlock"] - Now; return 2; }
			int type = q.Number("ChatType");
			if (type == 1 && (o = ClubByName(q.Text("ReceiveUserName"))) == null) return 1;
			m_listChat.Add(Record<eILSMSGChat>("ChatID", ++m_iSeq, "ChannelID", q.Number("ChannelID"), "ChatType", type, "SendClubID", c.Id, "SendClubName", c.Name, "SendClubNation", c.Nation,
				"SendClubBadge", q.Text("SendClubBadge"), "ReceiveClubID", o?.Id ?? 0, "ReceiveClubName", o?.Name ?? "", "ReceiveAssociationID", c[CI.AssociationID],
				"ReceiveAssociationName", c.Record[(int)CI.AssociationName], "ChatMsg", q.Text("ChatMsg")));
			return 0;
		});
		On("ChatList", q =>
		{
			Club c = q.Club;
			int prev = q.Number("PrevChatID");
			// The manager's notice (eChattingType.Manager, 1) once the club's manner point was lowered.
			q["ChatInfo"] = new[] { c["Manner"].ToString() };
			c["Manner"] = 0;
			q["ChatList"] = m_listChat.Where(m => int.Parse(m[0]) > prev && (m[2] == "1" ? m[3] == c.Record[0] || m[7] == c.Record[0] : m[2] == "2" ? m[9] == c.Record[(int)CI.AssociationID] && m[9] != "0" : m[1] == q.Text("ChannelID")))
				.TakeLast(30).ToList();
			q.Param = 0;
			return 0;
		});
		On("ChatBlock", q => { if (m_mapClub.TryGetValue(q.Number("ChatBlockClubID"), out Club o)) o["ChatBlock"] = Now + 3600 * q.Number("ChatBlockTime"); return 0; });
		On("ChatClubInfo", q =>
		{
			Club o = q.Number("ChatClubID") != 0 && m_mapClub.TryGetValue(q.Number("ChatClubID"), out Club x) ? x : ClubByName(q.Text("ChatClubName"));
			if (o == null) return 1;
			return q.Put("ChatClubInfo", Record<eILSMSGChatClubInfo>(Map<CI>(o.Record).Concat(new object[] { "Emblem", o[CI.TeamEmblem], "WorldRankingRank", Rank(o), "DreamLeagueGroupID", DSGroup(o), "DreamLeagueRank", DSRank(o) }).ToArray()));
		});

		On("MyMissionList", q =>
		{
			q["MissionTutorialList"] = MissionList(q.Club, 0);
			q["MissionDailyList"] = MissionList(q.Club, 1);
			return q.Put("MissionList", MissionList(q.Club, 2));
		});
		On("MissionTutorialList", q => q.Put("MissionTutorialList", MissionList(q.Club, 0)));
		On("MissionDailyList", q => q.Put("MissionDailyList", MissionList(q.Club, 1)));
		On("MissionList", q => q.Put("MissionList", MissionList(q.Club, 2)));
		On("MissionTutorialClear", q =>
		{
			int id = q.Number("MissionTutorialClearID");
			if (q.Club["T" + id] > 0) return 1;
			q.Club["T" + id] = 1;
			return q.Put("MissionTutorialList", MissionList(q.Club, 0));
		});
		On("MissionTutorialComplete", q =>
		{
			int id = q.Number("MissionTutorialCompleteID");
			if (q.Club["T" + id] == 0) return 1;
			if (q.Club["T" + id] == 2) return 2;
			q.Club["T" + id] = 2;
			return MissionReward(q, id);
		});
		On("MissionDailyComplete", q =>
		{
			int id = q.Number("MissionDailyCompleteID");
			if (q.Club["D:K" + id] == 1) return 1;
			if (q.Club["D:M" + id] < Field(m_listMission.Find(r => Field(r, "iID") == id), "iCount")) return 2;
			q.Club["D:K" + id] = 1;
			return MissionReward(q, id);
		});
		On("MissionComplete", q =>
		{
			int id = q.Number("MissionCompleteID");
			string[] m = Missions(q.Club).FirstOrDefault(r => r[0] == id.ToString());
			if (m == null || m[2] == "1") return 1;
			if (m[1] == "0") return 2;
			q.Club["AC" + id / 100] = id;
			return MissionReward(q, id);
		});
	}
}
