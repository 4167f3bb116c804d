/// <summary>The home panel's names for columns of the club, alarm and advertisement records.</summary>
public class ILS_DEFINE
{
	/// <summary>
	/// Each member takes its value from a message column, so it indexes the same param array as
	/// that column.
	/// </summary>
	public enum RetInfoClub
	{
		Ret_AssociationID	= (int)eILSMSGClubInfo.AssociationID,
		Ret_TacticScore		= (int)eILSMSGClubInfo.FreeBuy,
	}

	public enum RetMyClubAlarm
	{
		/// <summary>
		/// A name here can differ from the column it reads; Ret_Common_NoteAlarm, for example,
		/// reads the Mail column.
		/// </summary>
		Ret_Common_NoteAlarm		= (int)eILSMSGMyClubAlarm.Mail,
		Ret_Common_ChatAlarm		= (int)eILSMSGMyClubAlarm.Memo,
		Ret_Common_SkipInfo			= (int)eILSMSGMyClubAlarm.Cabinet,
		Ret_Common_RecruitAlarm		= (int)eILSMSGMyClubAlarm.Friend,
		Ret_Common_TradeNite		= (int)eILSMSGMyClubAlarm.Shop,
		Ret_Match_SeasonEnd			= (int)eILSMSGMyClubAlarm.WorldRankingNewSeason,
		Ret_Match_DSLSeasonEnd		= (int)eILSMSGMyClubAlarm.DreamLeagueNewSeason,
		Ret_Match_InfinitySeasonEnd	= (int)eILSMSGMyClubAlarm.ChallengeNewSeason,
		Ret_Common_Review			= (int)eILSMSGMyClubAlarm.Review,
	}

	public enum RetAdsList
	{
		/// <summary>
		/// This is the CoolTime column, which the shop compares with "0" to enable an ad button.
		/// </summary>
		Ret_ADsRemainDistance	= (int)eILSMSGAdvertisement.CoolTime,
		Ret_ADsDailyCurrentApp	= (int)eILSMSGAdvertisement.PlayCount,
		Ret_ADsDailyLimitApp	= (int)eILSMSGAdvertisement.PlayLimitCount,
	}
}
