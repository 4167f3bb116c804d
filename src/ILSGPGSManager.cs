using UnityEngine;
using System.Linq;

/// <summary>
/// Google Play Games through UnityEngine.Social: sign-in (answered to the login panel), the user's
/// id and name, achievements. Achievement N is the Nth id of the table below, a "*n" entry standing
/// for a series 1..n.
/// </summary>
public class ILSGPGSManager : ILSSingleton<ILSGPGSManager>
{
	static readonly string[] ms_szAchievement = ("ability_captain beginner_coach strong_coach more_and_more_strong_player popular_coach one_step_forward diligent_coach "
		+ "scrupulous_coach tenacious_coach rich_coach reborn jackpot__coach league_conquered busy_coach competent_coach skills_coach i_am_a_coach upgrade_master_*3 "
		+ "club_master_*6 evaluation_match_master_*9 dreamleague_1 dreamleague_2 dreamleague_3 dreamleague4 dreamleague_5 dreamleague_6 dreamleague_7 dreamleague_8 "
		+ "dreamleague_9 friendly_match_master_*9 euro_cup_strongest_*6 champion_cup_strongest_*6 popular_club_*6 studying_abroad_mania_*7 world_ranking_*8 "
		+ "meticulous_coach talented_coach").Split(' ')
		.SelectMany(s => s.Contains('*') ? Enumerable.Range(1, s[s.Length - 1] - '0').Select(n => s.Split('*')[0] + n) : new[] { s })
		.Select(s => (string)typeof(GPGS.GPGSIds).GetField("achievement_" + s).GetValue(null)).ToArray();

	public void SignIn()
	{
		Social.localUser.Authenticate(bResult =>
		{
			ILSPanelLogin panel = ILSSingleton<ILSPanelManager>.inst.GetPanel(eILSPanel.Login) as ILSPanelLogin;
			if (panel)
			{
				panel.OnGoogleAuth(bResult);
			}
		});
	}

	// Like the messenger logout: the saved login is cleared and the app ends.
	public void SignOut()
	{
		ILSFile.Write("Login.inl", string.Empty);
		Application.Quit();
	}

	public string GetUserID()	{ return Social.localUser.id; }
	public string GetUserName()	{ return Social.localUser.userName; }

	public void AchievementComplete(eILSGPGSAchievement iLSGPGSAchievement)
	{
		if (Social.localUser.authenticated)
		{
			Social.ReportProgress(ms_szAchievement[(int)iLSGPGSAchievement], 100.0, null);
		}
	}

	public void ShowAchievementsUI()
	{
		if (Social.localUser.authenticated)
		{
			Social.ShowAchievementsUI();
		}
	}
}
