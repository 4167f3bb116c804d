// The game's server stand-in (not the real server: no database, no balancing): the game's data tables, new cards and equipment, item grants, mail.
using System.IO;

public partial class GameServer
{
	List<Row> m_listItem = Table("Item"), m_listPlayer = Table("Player"), m_listStarter = Table("Starter"), m_listDaily = Table("Daily"),
		m_listMission = Table("Mission"), m_listArcade = Table("ArcadeMission"), m_listATeam = Table("AMatchCoach"),
		m_listSocial = Table("Social"), m_listLevel = Table("PlayerLevel"), m_listSkill = Table("PlayerSkill"), m_listTraining = Table("Training"), m_listAscLevel = Table("AssociationLevel"), m_listAscShop = Table("AssociationShop"), m_listString = Table("String");

	// ILSGlobal's rule tables (per grade; finish-now GP by the hours left below each time), by which the screens preview.
	static readonly int[] GRADE_EXP = { 0, 100, 200, 400, 800, 1600, 3200, 0 }, TRANSFER_EXP = { 0, 50, 100, 200, 400, 800, 1600, 3200 }, TRANSFER_SP = { 0, 100, 200, 400, 800, 1600, 3200, 6400 },
		SOCKET_MAX = { 0, 1, 2, 3, 4, 5, 6, 7 }, SOCKET_SP = { 0, 1000, 2000, 4000, 8000, 16000, 32000, 64000 }, IMMEDIATE_TIME = { 1, 3, 6, 12, 24, 49 }, IMMEDIATE_GP = { 10, 30, 60, 120, 240, 480 },
		TOURNAMENT_SP = { 1000, 2000 };

	// Tab separated rows of Resources/Table/<name> (the client's tables), the first row naming the columns.
	static List<Row> Table(string name)
	{
		string dir = Path.Combine(AppContext.BaseDirectory, "Resources", "Table");
		string f = Directory.Exists(dir) ? Directory.GetFiles(dir, name + ".*").FirstOrDefault() : null;
		if (f == null) return new List<Row>();
		Rows rows = File.ReadAllLines(f).Where(s => s != "").Select(s => s.Split('\t')).ToList();
		return rows.Skip(1).Select(r => rows[0].Zip(r, (k, v) => (k, v)).ToDictionary(e => e.k, e => e.v)).ToList();
	}

	static int Field(Row r, string k) { return r != null && r.TryGetValue(k, out string v) && int.TryParse(v, out int i) ? i : 0; }

	Row Item(int id) { return Row(m_listItem, "iID", id); }

	static int Position(int fmt) { return fmt == 0 ? 0 : fmt <= 5 ? 1 : fmt <= 20 ? 2 : fmt <= 25 ? 3 : new[] { 0, 1, 1, 2, 2, 3, 3, 2 }[(fmt - 26) % 8]; }

	int License(int i)
	{
		List<Row> l = m_listPlayer.Where(r => Field(r, "iPosition") == Position(SQUAD[i])).ToList();
		return l.Count > 0 ? Field(l[i % l.Count], "iID") : i + 1;
	}

	string[] NewPlayer(Club c, int lic, int grade, int fmt, int type = 1)
	{
		Row d = Row(m_listPlayer, "iID", lic) ?? new Row { ["iPosition"] = Position(fmt).ToString() };
		// The skill and camp mastery slots start closed (-1).
		return Record<PL>(d.SelectMany(e => new object[] { e.Key.TrimStart('i', 's', 'z'), e.Value }).Concat(new object[] { "SkillSocket1", -1, "SkillSocket2", -1, "SkillSocket3", -1,
			"TrainingCampSocket1", -1, "TrainingCampSocket2", -1, "TrainingCampSocket3", -1, "Strength", Field(d, "iStr"), "Technique", Field(d, "iTech"), "Teamwork", Field(d, "iTeam"),
			"ID", ++m_iSeq, "ClubID", c.Id, "ClubName", c.Name, "License", lic, "CardType", type, "Grade", grade, "Level", 1, "MaxLevel", 20 + 10 * grade, "Formation", fmt }).ToArray());
	}

	static Row Row(List<Row> t, string k, int v) { return t.Find(r => Field(r, k) == v); }

	// The EXP a card needs to leave its level: the level table's row of the next level, a hero's column for a hero.
	int Need(string[] p) { int lv = Column(p, PL.Level) + 1, n = Field(Row(m_listLevel, "iLevel", lv), Column(p, PL.CardType) == 2 ? "iNeedHeroExp" : "iNeedExp"); return n > 0 ? n : 100 * lv; }

	// The English text of the string table's row (as the screens show it).
	string Text(string cat, object key) { Row r = m_listString.Find(e => e["category"] == cat && e["key"] == key.ToString()); return r?["EN"] ?? ""; }

	void Exp(string[] p, int x)
	{
		for (x += Column(p, PL.LevelExp); Column(p, PL.Level) < Column(p, PL.MaxLevel) && x >= Need(p); Set(p, PL.Level, Column(p, PL.Level) + 1)) x -= Need(p);
		Set(p, PL.LevelExp, x);
	}

	int Grade(Row it)
	{
		int[] w = Enumerable.Range(1, 6).Select(g => Field(it, "G" + g)).ToArray();
		int x = m_rnd.Next(Math.Max(1, w.Sum()));
		for (int g = 0; g < 6; g++) if ((x -= w[g]) < 0) return g + 1;
		return 1;
	}

	string[] Received(int item, int type, int count, int param = 0, int lic = 0, int grade = 0, string[] cab = null)
	{
		return Record<eILSMSGReceiveItem>("ItemID", item, "ItemType", type, "LicenseID", lic, "Grade", grade, "CabinetType", cab?[1] ?? "0", "CabinetWearType", cab?[2] ?? "0", "CabinetPosType", cab?[3] ?? "0", "Count", count, "Param", param);
	}

	string[] Give(Club c, CI f, int n)
	{
		c[f] += n;
		return Received(Field(m_listItem.Find(r => r["szKeyName"] == f.ToString()), "iID"), (int)f, n);
	}

	// Grants an item of the Item table by its szKeyType; the cards and cabinet items made land in c. A unit of GP, SP … is G1 of them,
	// and G2 more (the bonus the shop shows) when bought.
	IEnumerable<string[]> Give(Club c, int id, int count, bool bBought = false)
	{
		Row it = Item(id);
		string t = it != null ? it["szKeyType"] : "";
		int type = Field(it, "iType");
		string[] card = { "card", "herocard", "expcard", "jokercard" }, equip = { "equip", "magicequip", "rareequip" };
		if (Array.IndexOf(card, t) >= 0)
			for (int i = 0; i < count; i++)
			{
				if (c.Players.Count >= c[CI.PlayerCardMaxCount]) { Mail(c, "System", "100", id, 1); continue; }
				int lic = m_listPlayer.Count > 0 ? Field(m_listPlayer[m_rnd.Next(m_listPlayer.Count)], "iID") : m_rnd.Next(1, 100);
				int k = Array.IndexOf(card, t);
				string[] p = NewPlayer(c, lic, Grade(it), k < 2 ? 1000 : 999 + k, new[] { 1, 2, 11, 12 }[k]);
				c.Players.Add(p);
				yield return Received(id, type, 1, Column(p, PL.ID), lic, Column(p, PL.Grade));
			}
		else if (Array.IndexOf(equip, t) >= 0)
			for (int i = 0; i < count; i++)
			{
				string[] e = Record<eILSMSGCabinet>("ID", ++m_iSeq, "Type", Array.IndexOf(equip, t) + 1, "WearType", m_rnd.Next(1, 4), "PosType", m_rnd.Next(4), "Grade", Grade(it));
				c.Cabinet.Add(e);
				yield return Received(id, type, 1, Column(e, eILSMSGCabinet.ID), 0, Column(e, eILSMSGCabinet.Grade), e);
			}
		else
		{
			CI f = t == "GP" ? CI.GP : t == "SP" ? CI.SP : t == "MP" ? CI.MatchPointCount : t == "CP" ? CI.ConditionPointCount : t == "SlotExtent" ? CI.ExpansionPlayerCardCount
				: t == "CabientExtent" ? CI.ExpansionCabinetCount : t == "ChangeClubName" ? CI.ChangeClubName : CI.Num;
			if (f == CI.Num) c["I" + id] += count;
			else c[f] += count * Math.Max(1, Field(it, "G1") + (bBought ? Field(it, "G2") : 0));
			if (f == CI.ExpansionPlayerCardCount || f == CI.ExpansionCabinetCount) c[f + 2] += 5 * count;
			yield return Received(id, type, count);
		}
	}

	void Mail(Club c, string from, string title, int item, int count, int param = 0)
	{
		c.Mails.Add(Record<eILSMSGMail>("ID", ++m_iSeq, "ClubID", c.Id, "SendUserName", from, "Title", title, "ItemID", item, "ItemCount", count, "Param", param, "RemainTime", Now + 7 * 86400));
	}
}
