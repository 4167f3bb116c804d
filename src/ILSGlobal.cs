using System;
using System.Collections;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using LitJson;
using UnityEngine;

// The game's rule tables and shared helpers.
public class ILSGlobal
{
	public enum eAchievementMissionIcon { ILS_ACHIEVE_MISSION_NONE = 0, ILS_ACHIEVE_MISSION_PLAYER }
	public enum eHomeMenu { ILS_HOME_MENU_INGAME = 0 }

	// Per card grade (0..7).
	public static int[]		m_gradeExp				= { 0, 100, 200, 400, 800, 1600, 3200, 0 };
	public static int[]		m_transferExp			= { 0, 50, 100, 200, 400, 800, 1600, 3200 };
	public static int[]		m_transferSP			= { 0, 100, 200, 400, 800, 1600, 3200, 6400 };
	public static int[]		m_iLimitHeroReinforce	= { 0, 1, 2, 3, 4, 5, 6, 7 };
	public static int[]		m_socketEnchanceMAX		= { 0, 1, 2, 3, 4, 5, 6, 7 };
	public static string[]	m_szGradeName			= { "", "D", "C", "B", "A", "S", "SS", "SSS" };
	// Enhance cost by target mastery level.
	public static int[]		m_socketEnchanceSP		= { 0, 1000, 2000, 4000, 8000, 16000, 32000, 64000 };
	// [grade - 1, exchanges made]
	public static int[,]	m_exchangeGP			= new int[7, 8];
	// Discount: 1 several items, 2 ten items.
	public static float[]	m_shopDiscount			= { 0f, 0.05f, 0.1f };
	// Finish-now GP by remaining hours (below the time of the same slot).
	public static int[]		m_trainingImmediateTime	= { 1, 3, 6, 12, 24, 49 };
	public static int[]		m_trainingImmediateGP	= { 10, 30, 60, 120, 240, 480 };
	// Entry fee per eILSTournamentType.
	public static int[]		m_tournamentSP			= { 1000, 2000 };
	// Arcade reward per step.
	public static int[]		m_arcadeDifficultyReward	= { 10, 20, 30, 40, 50, 60, 70, 80 };

	// Achievement thresholds (one achievement per entry).
	public static int[]		googleAchivementClubLv		= { 5, 10, 20, 30, 40, 50 };
	public static int[]		googleAchivementMatchCnt	= { 1, 10, 30, 50, 100, 200, 300, 500, 1000 };
	public static int[]		googleAchivementTourWin		= { 1, 3, 5, 10, 20, 30 };
	public static int[]		googleAchivementTP			= { 100, 500, 1000, 3000, 5000, 10000 };
	public static int[]		googleAchivementTraining	= { 1, 5, 10, 30, 50, 100, 200 };
	public static int[]		googleAchivemenLeaguePoint	= { 10, 50, 100, 300, 500, 1000, 2000, 3000, 5000 };

	public static int		m_squadAllCnt		= 1;
	public static int		m_squadCurEdit		= 0;
	public static int		m_squadSaved		= 0;
	public static int		orignalHeight		= 720;
	public static bool		mIsPurchaseRepair	= false;

	static readonly byte[]	m_aKey = Encoding.ASCII.GetBytes("ILSDataSecretKey");

	static ILSGlobal()
	{
		for (int g = 0; g < 7; g++)
			for (int n = 0; n < 8; n++)
				m_exchangeGP[g, n] = (g + 1) * (n + 1) * 100;
	}

	// AES-CBC with a fresh IV put in front of the cipher text, as Base64.
	public static string Encrypt(string szJson)
	{
		using (Aes aes = Aes.Create())
		{
			aes.Key = m_aKey;
			return Convert.ToBase64String(aes.IV.Concat(aes.EncryptCbc(Encoding.UTF8.GetBytes(szJson), aes.IV)).ToArray());
		}
	}

	public static bool JsonDataContainsKey(JsonData json, string szKey)
	{
		return json.IsObject && ((IDictionary)json).Contains(szKey);
	}

	public static bool IsEnglish(char ch)	{ return (ch >= 'a' && ch <= 'z') || (ch >= 'A' && ch <= 'Z'); }
	public static bool IsNumeric(char ch)	{ return ch >= '0' && ch <= '9'; }
	public static bool IsBlank(char ch)		{ return char.IsWhiteSpace(ch); }
	public static bool IsUnavailableChar(char ch) { return char.IsControl(ch) || "\"'\\`<>[]{}|".IndexOf(ch) >= 0; }

	// Club names: no blanks, at most 12 characters.
	public static bool IsValidString(string szClubName) { return IsValidString(szClubName, true, true); }
	public static bool IsValidString(string szText, bool bNoBlank) { return IsValidString(szText, bNoBlank, false); }
	public static bool IsValidString(string szText, bool bNoBlank, bool bNameLength)
	{
		if (szText.Trim().Length == 0 || (bNameLength && szText.Length > 12))
			return false;
		foreach (char ch in szText)
			if (IsUnavailableChar(ch) || (bNoBlank && IsBlank(ch)))
				return false;
		return true;
	}

	// "kr", "ko_KR" -> "KR"
	public static string ParseClubNation(string szNation)
	{
		szNation = szNation ?? string.Empty;
		return szNation.Substring(szNation.LastIndexOf('_') + 1).ToUpper();
	}

	// "(KR)Club: text", whisper "<W>Other: text", association "[Assoc]Club: text"; empty when not meant for this club.
	public static string GetChatString(CChat cChat, ref Color32 color)
	{
		string[] p = cChat.param;
		string szMy = ILSSingleton<ILSClubManager>.inst.GetClubName();
		string szName = p[(int)eILSMSGChat.SendClubName], szMsg = p[(int)eILSMSGChat.ChatMsg], szPrefix;
		switch ((eILSChatType)Convert.ToInt32(p[(int)eILSMSGChat.ChatType]))
		{
			case eILSChatType.Normal:
				szPrefix = string.Format("({0})", ParseClubNation(p[(int)eILSMSGChat.SendClubNation]));
				break;
			case eILSChatType.Whisper:
				if (szName != szMy && p[(int)eILSMSGChat.ReceiveClubName] != szMy)
					return string.Empty;
				szName = szName == szMy ? p[(int)eILSMSGChat.ReceiveClubName] : szName;
				szPrefix = "<W>";
				color = new Color32(255, 128, 255, 255);
				break;
			case eILSChatType.Association:
				if (p[(int)eILSMSGChat.ReceiveAssociationID] != ILSSingleton<ILSClubManager>.inst.GetAssociationID().ToString())
					return string.Empty;
				szPrefix = string.Format("[{0}]", p[(int)eILSMSGChat.ReceiveAssociationName]);
				color = new Color32(128, 255, 128, 255);
				break;
			default:
				color = new Color32(255, 220, 0, 255);
				return szMsg;
		}
		return ILSDataManager.IsAlignRight() ? string.Format("{2} :{1}{0}", szPrefix, szName, szMsg) : string.Format("{0}{1}: {2}", szPrefix, szName, szMsg);
	}

	// Shows the channel entered in the chat window.
	public static void EnterChannel(string szChannel)
	{
		ILSCtrlChat chat = ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.Chat) as ILSCtrlChat;
		if (chat)
			chat.AddChatListCtrl(string.Format(ILSSingleton<ILSDataManager>.inst.GetClientMessage("enterChannel"), szChannel), new Color32(255, 220, 0, 255));
	}

	public static string GetRealPlayerCardName(string szName, int iKind)
	{
		return szName != string.Empty ? szName : ILSSingleton<ILSDataManager>.inst.GetString("player", iKind % 10000);
	}

	// A season title: "<year> year <round> season" in the current language.
	public static string GetSeasonTitle(object oYear, object oRound)
	{
		return string.Format("{0} {1} {2} {3}", oYear, ILSSingleton<ILSDataManager>.inst.GetString("label", "year"), oRound, ILSSingleton<ILSDataManager>.inst.GetString("label", "season"));
	}

	// True once after each club level-up since iCheckedLevel (not at the first check, iCheckedLevel 0).
	public static bool CheckLevelUp(ref int iCheckedLevel)
	{
		int iLevel = ILSSingleton<ILSClubManager>.inst.GetClubLevel();
		bool bLevelUp = iCheckedLevel > 0 && iLevel > iCheckedLevel;
		iCheckedLevel = iLevel;
		return bLevelUp;
	}

	public static string GetMailAddress()	{ return "support@ils-live.example"; }
	public static int GetFriendMaxCount()	{ return 30; }
	// A licence is grade * 10000 + base id.
	public static int GetBaseLicense(int iLicense) { return iLicense % 10000; }

	// Bonus per mastery level.
	public static float SocketBounus(int iCardType) { return iCardType == (int)eILSCardType.Hero ? 1.5f : 1f; }

	public static void CalcSkillAbility(ref float[] skillAbility, int nSkillID, int iSkillLevel, int iSocket, int iCardType)
	{
		sDataPlayerSkill s = ILSSingleton<ILSDataManager>.inst.GetPlayerSkill(nSkillID);
		int[] stat = { s.iAttack, s.iDefense, s.iDribble, s.iPass, s.iStr, s.iTech, s.iTeam, s.iGoalKeeper };
		float fSocket = Math.Max(0, iSocket) * SocketBounus(iCardType);
		for (int i = 0; i < stat.Length; i++)
			if (stat[i] != 0)
				skillAbility[i] += stat[i] * iSkillLevel + Math.Sign(stat[i]) * fSocket;
	}

	// The camp's strong ability rises by the level and mastery, its weak one falls by half the level.
	public static void CalcTrainingAbility(ref float[] fAbility, int nCamp, int nRemainTime, int nLvNode, int iSocket, int iCardType)
	{
		sDataTraining t = ILSSingleton<ILSDataManager>.inst.GetTraingCamp(nCamp);
		if (t.iID == 0)
			return;
		fAbility[t.iAdven - 1] += nLvNode + Math.Max(0, iSocket) * SocketBounus(iCardType);
		fAbility[t.iPanal - 1] -= nLvNode * 0.5f;
	}

	// Characters at the end that do not fit one line (600 wide, 12 per character).
	public static int CalculateOffsetToFit(string szText, float fMargin)
	{
		return Math.Max(0, szText.Length - Math.Max(1, (int)((600f - fMargin) / 12f)));
	}

	// Whether all rows fit the list area (400 high).
	public static bool IsGridAreaCompareListCount(UIGrid grid, int chlidCount)
	{
		int nPerLine = Math.Max(1, grid.maxPerLine);
		return (chlidCount + nPerLine - 1) / nPerLine * grid.cellHeight <= 400f;
	}

	public static void SetRatioResolution()
	{
		if (Screen.height > 0)
			orignalHeight = Screen.height;
	}

	public static void GoMarket()		{ Application.OpenURL(ILSSingleton<ILSDataManager>.inst.GetString("url", "market")); }
	public static void GoDS2()			{ Application.OpenURL(ILSSingleton<ILSDataManager>.inst.GetString("url", "ds2")); }
	public static void GoCummunity()	{ Application.OpenURL(ILSSingleton<ILSDataManager>.inst.GetString("url", "communityGlobal")); }
}
