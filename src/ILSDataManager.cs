/*
 * Loads the tab-separated tables under Resources/Table into lookup maps when the object wakes, and
 * answers text lookups in the current language. Reads and writes small comma-separated files: the
 * options, tutorial progress, a pending match result and saved squads. The option file is read by
 * the static constructor, so language, volumes, chat colour and cut-out clubs are set before any
 * instance exists. Start then passes the chat colour and the tutorial progress to their managers.
 * It also filters chat words and keeps the cut-out list and the macro check.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

// Text and data tables (Resources/Table), saved files (options, tutorial, match, squads) and build settings.
public class ILSDataManager : ILSSingleton<ILSDataManager>
{
	const string OPTION_FILE = "Option.inl", TUTORIAL_FILE = "Tutorial.inl", MATCH_FILE = "CurrentMatch.inl", SQUAD_FILE = "SquadList.inl";
	/// <summary>
	/// The macro check counts matches in a sliding window: more than this many within MACRO_TIME
	/// seconds trips it.
	/// </summary>
	const int MACRO_COUNT = 10;
	const float MACRO_TIME = 600f;

	public static float		m_fVolumeBGM		= 1f;
	public static float		m_fVolumeEffect		= 1f;
	public static int		m_iMailListOrder	= 0;
	public static eLang		m_eCurrentLang		= (eLang)1;
	public static bool		bIsRewardDebug		= false;
	public static bool		m_bMacroChecking	= false;
	public static string	m_strDebugString	= string.Empty;
	public static string	ILS_SERVER_URL		{ get { return Environment.GetEnvironmentVariable("ILS_SERVER_URL"); } }

	public bool		Build_IsLiveServer			= false;
	public bool		Build_IsDevelopMode			= false;
	public bool		Build_IsRestrictedVersion	= false;
	public QAURL	QA_URL						= QAURL.Local;

	public List<sDataTournament>				m_listTour;
	public Dictionary<int, sDataArcadeMission>	m_mapArcadeMission;
	public Dictionary<int, sDataTraining>		m_mapTaining;
	public Dictionary<int, sDataSquadItem>		m_lisSquadList = new Dictionary<int, sDataSquadItem>();

	/// <summary>
	/// Every live ILSLocal registered through AddLocalLabel, relabelled by SetCurrentLang.
	/// </summary>
	static List<ILSLocal>	m_listLocal		= new List<ILSLocal>();
	static List<string>		m_listCutout	= new List<string>();
	static int				m_iChatColor;
	static Font				m_fontLocal;

	Dictionary<string, string[]>			m_mapText = new Dictionary<string, string[]>();
	Dictionary<int, sDataItem>				m_mapItem;
	Dictionary<int, sDataShopItem>			m_mapShopItem;
	Dictionary<int, sDataMission>			m_mapMission;
	Dictionary<int, sDataSocial>			m_mapSocial;
	Dictionary<int, sDataPlayer>			m_mapPlayer;
	Dictionary<int, sDataPlayerSkill>		m_mapPlayerSkill;
	Dictionary<int, sDataPlayerLevel>		m_mapPlayerLevel;
	Dictionary<string, sDataNationCode>		m_mapNationCode;
	Dictionary<int, sDataAMatch_Coach>		m_mapAMatchCoach;
	Dictionary<int, AssociationLevelData>	m_mapAssociationLevel;
	Dictionary<int, sDataEmblem>[]			m_mapEmblem;
	string[]								m_szFilter;
	List<float>								m_listMacroTime = new List<float>();

	static ILSDataManager()
	{
		ReadOptionFile();
	}

	void Awake()
	{
		// The header row is skipped and each text row is keyed "category/key", so a later
		// duplicate row replaces an earlier one.
		foreach (string[] row in Rows("String").Skip(1))
			m_mapText[row[0] + "/" + row[1]] = row;
		// ToDictionary throws if a table repeats a key, so each key column must be unique within
		// its table.
		m_mapItem				= Load<sDataItem>("Item").ToDictionary(d => d.iID);
		m_mapShopItem			= Load<sDataShopItem>("ShopItem").ToDictionary(d => d.iID);
		m_mapMission			= Load<sDataMission>("Mission").ToDictionary(d => d.iID);
		m_mapSocial				= Load<sDataSocial>("Social").ToDictionary(d => d.iLevel);
		m_mapPlayer				= Load<sDataPlayer>("Player").ToDictionary(d => d.iID);
		m_mapPlayerSkill		= Load<sDataPlayerSkill>("PlayerSkill").ToDictionary(d => d.iID);
		m_mapPlayerLevel		= Load<sDataPlayerLevel>("PlayerLevel").ToDictionary(d => d.iLevel);
		m_mapNationCode			= Load<sDataNationCode>("NationCode").ToDictionary(d => d.szCode);
		m_mapAMatchCoach		= Load<sDataAMatch_Coach>("AMatchCoach").ToDictionary(d => d.iNation);
		m_mapAssociationLevel	= Load<AssociationLevelData>("AssociationLevel").ToDictionary(d => d.iLevel);
		// One table per emblem part, Emblem0 up to Emblem(Num-1), so the array index is the
		// eEmblemPart value.
		m_mapEmblem				= Enumerable.Range(0, (int)eEmblemPart.Num).Select(i => Load<sDataEmblem>("Emblem" + i).ToDictionary(d => d.iIndex)).ToArray();
		m_mapTaining			= Load<sDataTraining>("Training").ToDictionary(d => d.iID);
		m_mapArcadeMission		= Load<sDataArcadeMission>("ArcadeMission").ToDictionary(d => d.iID);
		m_listTour				= Load<sDataTournament>("Tournament");
		m_szFilter				= Rows("Filter").Skip(1).Select(r => r[0]).ToArray();
		ReadSquadFile();
	}

	void Start()
	{
		ILSSingleton<ILSClubManager>.inst.SetChatColorIndex(m_iChatColor);
		string szTutorial = ILSFile.Read(TUTORIAL_FILE);
		if (szTutorial != null)
			szTutorial.Split(',').Select(int.Parse).ToArray().CopyTo(ILSSingleton<ILSTutorialManager>.inst.StageClear, 0);
	}

	// Tab separated rows of Resources/Table/<name>, the first row naming the columns.
	static IEnumerable<string[]> Rows(string szName)
	{
		// A missing resource reads as empty text and yields no rows.
		string szText = ILSFile.ResourcesRead("Table/" + szName) ?? string.Empty;
		// Carriage returns and blank lines are dropped, and a literal backslash-n in a cell
		// becomes a real line break.
		return szText.Replace("\r", string.Empty).Split('\n').Where(s => s != string.Empty).Select(s => s.Replace("\\n", "\n").Split('\t'));
	}

	// Fills the fields named by the header row.
	static List<T> Load<T>(string szName) where T : new()
	{
		List<T> list = new List<T>();
		System.Reflection.FieldInfo[] fields = null;
		foreach (string[] row in Rows(szName))
		{
			if (fields == null)
			{
				// Each header cell is looked up as a public field of T by name, so column order in
				// the file does not matter.
				fields = row.Select(s => typeof(T).GetField(s)).ToArray();
				continue;
			}
			object data = new T();
			// A row shorter than the header leaves its last fields at their defaults; each cell is
			// converted with the invariant culture, so decimals use '.'.
			for (int i = 0; i < row.Length; i++)
				fields[i].SetValue(data, Convert.ChangeType(row[i], fields[i].FieldType, CultureInfo.InvariantCulture));
			list.Add((T)data);
		}
		return list;
	}

	static V Find<K, V>(Dictionary<K, V> map, K key)
	{
		V data;
		// A missing key gives default(V) instead of throwing, so callers get an empty value.
		map.TryGetValue(key, out data);
		return data;
	}

	#region Text
	// Columns after category and key follow eLang; an empty text falls back to English. An unknown key returns the key.
	public string GetString(string szCategory, string szKey)
	{
		string[] row;
		if (!m_mapText.TryGetValue(szCategory + "/" + szKey, out row))
			return szKey;
		// Columns 0 and 1 hold category and key, so the language text starts at column 2.
		int iColumn = 2 + (int)m_eCurrentLang;
		return iColumn < row.Length && row[iColumn] != string.Empty ? row[iColumn] : row[3];
	}

	public string GetString(string szCategory, int iKey)						{ return GetString(szCategory, iKey.ToString()); }
	public string GetClientMessage(string szKey)								{ return GetString("client", szKey); }
	public string GetClientMessage(int iKey)									{ return GetString("client", iKey.ToString()); }
	public string GetPopupMessage(string szKey)									{ return GetString("popup", szKey); }
	public string GetMailString(string szCategory, string szSendCode)			{ return GetString(szCategory, szSendCode); }
	public string GetServerErrorMessage(eILSServerErrorMessage iLSServerErrorMessage) { return GetString("serverError", iLSServerErrorMessage.ToString()); }

	public static eLang GetCurrentLang()	{ return m_eCurrentLang; }
	// Persian, the right-to-left language after the fifteen listed in ILSLocal.
	public static bool IsAlignRight()		{ return (int)m_eCurrentLang == 15; }

	public static Font GetLocalFont()
	{
		if (m_fontLocal == null)
			m_fontLocal = Resources.Load("Font/" + m_eCurrentLang, typeof(Font)) as Font;
		return m_fontLocal;
	}

	public static void AddLocalLabel(ILSLocal local)
	{
		m_listLocal.Add(local);
	}

	// Switches the language, saves it and re-labels every registered ILSLocal component.
	public static void SetCurrentLang(eLang eLanguage)
	{
		m_eCurrentLang = eLanguage;
		m_fontLocal = null;
		// The new language is saved at once. The cached font is cleared so GetLocalFont loads the
		// font for the new language.
		inst.WriteOptionFile();
		// Destroyed components compare equal to null in Unity and are dropped. The loop runs over
		// a copy, so UpdateLocal may register labels without breaking it.
		m_listLocal.RemoveAll(l => l == null);
		foreach (ILSLocal local in m_listLocal.ToArray())
			local.UpdateLocal();
	}
	#endregion

	#region Data
	public sDataItem GetItem(int iItemCode)						{ return Find(m_mapItem, iItemCode); }
	public sDataShopItem GetShopItem(int iID)					{ return Find(m_mapShopItem, iID); }
	public sDataMission GetMission(int iID)						{ return Find(m_mapMission, iID); }
	public sDataSocial GetSocial(int iLevel)					{ return Find(m_mapSocial, iLevel); }
	public sDataPlayerSkill GetPlayerSkill(int nSkillID)		{ return Find(m_mapPlayerSkill, nSkillID); }
	public sDataTraining GetTraingCamp(int iSelectedNation)		{ return Find(m_mapTaining, iSelectedNation); }
	public sDataAMatch_Coach GetAMatch_Coach(int nNation)		{ return Find(m_mapAMatchCoach, nNation); }
	public AssociationLevelData GetAssociationLevel(int iLevel)	{ return Find(m_mapAssociationLevel, iLevel); }
	public sDataEmblem GetEmblemData(int i, int index)			{ return Find(m_mapEmblem[i], index); }

	// Player ids are grade * 10000 + base id; the table holds the base ids.
	public sDataPlayer GetPlayer(int iID)
	{
		// For example id 30123 looks up base row 123, and the row's iID becomes 30123 only when
		// that row has a nonzero iID.
		sDataPlayer data = Find(m_mapPlayer, iID % 10000);
		if (data.iID != 0)
			data.iID = iID;
		return data;
	}

	public int GetPlayerLevel(int iLevel, int cardType)
	{
		sDataPlayerLevel data = Find(m_mapPlayerLevel, iLevel);
		// Hero cards level on a separate experience column.
		return cardType == (int)eILSCardType.Hero ? data.iNeedHeroExp : data.iNeedExp;
	}

	public sDataNationCode GetNationCode(string szCode)
	{
		sDataNationCode data;
		// An unknown code such as "XX" gets an entry whose name is the code itself.
		return m_mapNationCode.TryGetValue(szCode, out data) ? data : new sDataNationCode { szCode = szCode, szName = szCode };
	}
	#endregion

	#region Files
	// Option.inl: language, BGM %, effect %, mail order, chat colour, cut-out clubs (tab separated).
	public static void ReadOptionFile()
	{
		string szOption = ILSFile.Read(OPTION_FILE);
		if (szOption == null)
			return;
		// At most six fields are split off, so any commas after the fifth comma stay in the
		// cut-out field.
		string[] f = szOption.Split(new char[] { ',' }, 6);
		m_eCurrentLang		= (eLang)int.Parse(f[0]);
		// Volumes are stored as whole percentages: 75 reads as 0.75, and WriteOptionFile rounds
		// 0.75 back to 75.
		m_fVolumeBGM		= int.Parse(f[1]) / 100f;
		m_fVolumeEffect		= int.Parse(f[2]) / 100f;
		m_iMailListOrder	= int.Parse(f[3]);
		m_iChatColor		= int.Parse(f[4]);
		m_listCutout		= f[5].Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries).ToList();
	}

	public void WriteOptionFile()
	{
		// The chat colour is taken from the club manager first, so the saved value is the current
		// one.
		m_iChatColor = ILSSingleton<ILSClubManager>.inst.GetChatColorIndex();
		ILSFile.Write(OPTION_FILE, string.Format("{0},{1},{2},{3},{4},{5}", (int)m_eCurrentLang, Mathf.RoundToInt(m_fVolumeBGM * 100), Mathf.RoundToInt(m_fVolumeEffect * 100), m_iMailListOrder, m_iChatColor, string.Join("\t", m_listCutout)));
	}

	public void WritTutorialFile()
	{
		ILSFile.Write(TUTORIAL_FILE, string.Join(",", ILSSingleton<ILSTutorialManager>.inst.StageClear));
	}

	// CurrentMatch.inl: match type, opponent club, home and away score of a match whose result is not delivered yet.
	public void WriteCurrentMatchFile(eILSMatchType eType, int nMatchClubID, int nHomeScore, int nAwayScore)
	{
		ILSFile.Write(MATCH_FILE, string.Join(",", (int)eType, nMatchClubID, nHomeScore, nAwayScore));
	}

	public bool IsExistMatchFile()
	{
		return ILSFile.Read(MATCH_FILE) != null;
	}

	// Sends the saved result again.
	public void LoadCurrentMatchFile()
	{
		// Fields follow WriteCurrentMatchFile's order. The file must exist (see IsExistMatchFile),
		// since Read returns null otherwise.
		int[] f = ILSFile.Read(MATCH_FILE).Split(',').Select(int.Parse).ToArray();
		ILSSingleton<ILSWebServer>.inst.RequestWebServerMatchResult((eILSMatchType)f[0], f[1], f[2], f[3]);
	}

	public void DeleteCurrentMatchFile()
	{
		File.Delete(ILSFile.GetPathForDocumentsFile(MATCH_FILE));
	}

	// SquadList.inl: squads split by '/', each "tactics|roles|player;slot;player;slot" with ';' between numbers.
	void ReadSquadFile()
	{
		string szSquad = ILSFile.Read(SQUAD_FILE);
		m_lisSquadList.Clear();
		foreach (string sq in (szSquad ?? string.Empty).Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
		{
			// For example "1;2|3|10;0;11;1" gives tactics [1,2], roles [3] and the pair list
			// [10,0,11,1].
			List<int>[] f = sq.Split('|').Select(s => s.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList()).ToArray();
			sDataSquadItem item = new sDataSquadItem { m_mTactics = f[0], m_mRole = f[1], m_mPlayer = new Dictionary<int, int>() };
			// Numbers are taken in pairs (player then slot). A trailing odd number is ignored, so
			// the example maps player 10 to slot 0 and player 11 to slot 1.
			for (int i = 0; i + 1 < f[2].Count; i += 2)
				item.m_mPlayer[f[2][i]] = f[2][i + 1];
			// Squads get keys 0, 1, 2… in file order.
			m_lisSquadList[m_lisSquadList.Count] = item;
		}
		if (m_lisSquadList.Count == 0)
			m_lisSquadList[0] = new sDataSquadItem { m_mTactics = new List<int>(new int[15]), m_mRole = new List<int>(new int[9]), m_mPlayer = new Dictionary<int, int>() };
		ILSGlobal.m_squadAllCnt = m_lisSquadList.Count;
	}

	public void WriteSquadFile()
	{
		ILSFile.Write(SQUAD_FILE, string.Join("/", m_lisSquadList.Values.Select(q => string.Join(";", q.m_mTactics) + "|" + string.Join(";", q.m_mRole) + "|" + string.Join(";", q.m_mPlayer.Select(p => p.Key + ";" + p.Value)))));
	}

	// Adds a copy of the squad being edited.
	public void AddSquad()
	{
		sDataSquadItem cur = Find(m_lisSquadList, ILSGlobal.m_squadCurEdit);
		ILSGlobal.m_squadSaved = m_lisSquadList.Count;
		// Lists and map are copied, so editing the new squad leaves the one it came from
		// unchanged. The new squad's key is the old count, which becomes m_squadSaved.
		m_lisSquadList[ILSGlobal.m_squadSaved] = new sDataSquadItem { m_mTactics = new List<int>(cur.m_mTactics), m_mRole = new List<int>(cur.m_mRole), m_mPlayer = new Dictionary<int, int>(cur.m_mPlayer) };
		ILSGlobal.m_squadAllCnt = m_lisSquadList.Count;
		WriteSquadFile();
	}

	// Later squads move down one index.
	public void DeleteSquad(int index)
	{
		// The map is rebuilt with keys 0..n-1: deleting 1 of squads 0, 1 and 2 makes the old 2 the
		// new 1.
		List<sDataSquadItem> list = m_lisSquadList.Where(p => p.Key != index).Select(p => p.Value).ToList();
		m_lisSquadList.Clear();
		for (int i = 0; i < list.Count; i++)
			m_lisSquadList[i] = list[i];
		ILSGlobal.m_squadAllCnt = m_lisSquadList.Count;
		WriteSquadFile();
	}
	#endregion

	#region Chat
	public string ChatFiltering(string szText)
	{
		foreach (string szWord in m_szFilter)
			szText = Regex.Replace(szText, Regex.Escape(szWord), new string('*', szWord.Length), RegexOptions.IgnoreCase);
		return szText;
	}

	// "/c name" blocks (or unblocks) a club's chat.
	public void SetCutout(string szClubName)
	{
		if (!m_listCutout.Remove(szClubName))
			m_listCutout.Add(szClubName);
		WriteOptionFile();
	}

	public bool IsCutout(string strMsg)
	{
		int iColon = strMsg.IndexOf(':');
		// Only the sender part before the first colon is checked, by its ending. "(KR)Club: hi" is
		// cut out by "Club" despite the nation prefix. A message without a colon, or starting with
		// one, is never cut out.
		return iColon > 0 && m_listCutout.Any(s => strMsg.Substring(0, iColon).EndsWith(s));
	}

	// More than MACRO_COUNT matches within MACRO_TIME seconds asks for the number check.
	public bool CheckingMacro()
	{
		m_listMacroTime.Add(Time.time);
		// The current match is counted as well, so the eleventh match within ten minutes sets the
		// flag.
		m_listMacroTime.RemoveAll(t => Time.time - t > MACRO_TIME);
		m_bMacroChecking = m_listMacroTime.Count > MACRO_COUNT;
		return m_bMacroChecking;
	}

	public void ClearCheckingMacroRecord()
	{
		// Clearing the times restarts the count; m_bMacroChecking keeps its value until the next
		// CheckingMacro call.
		m_listMacroTime.Clear();
	}
	#endregion
}
