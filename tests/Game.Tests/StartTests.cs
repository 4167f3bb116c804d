/*
 * Two harness-driven UI tests: one creates a club and checks the Home panel and server request
 * order, the other retypes credentials after a restart and expects the server error text.
 */
using System.Linq;
using Xunit;

public class StartTests
{
	[Fact]
	public void ANewAccountReachesHomeWithItsClub()
	{
		Harness.NewClub("Tigers");
		string show = Harness.Show();
		Assert.Contains("panel: Home", show);
		Assert.Contains("Tigers", show);
		Assert.Contains("GP " + ILSClubManager.inst.GetGP(), show);
		// Only the first four requests must keep this order; the home and alarm requests may come
		// later.
		Assert.Equal(new[] { "NewAccount", "DuplicateClubName", "CreateClub", "MyClubTotalData" }, Harness.Requests.Take(4));
		Assert.Contains("HomeInfo", Harness.Requests);
		Assert.Contains("MyClubAlarm", Harness.Requests);
	}

	[Fact]
	public void AWrongPasswordShowsTheGamesErrorText()
	{
		Harness.NewClub();
		Harness.Restart();
		Harness.Run("type ILSPanelLogin.m_inpAccount alice");
		Harness.Run("type ILSPanelLogin.m_inpPassword wrong1");
		Harness.Run("click ILSPanelLogin OnClickLogin");
		// The expected text is looked up by the error value one above eILSMessage.Login.
		string text = ILSDataManager.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eILSMessage.Login + 1));
		Assert.Contains(": " + text, Harness.Show());
		Assert.Equal(eILSPanel.Login, ILSPanelManager.inst.GetCurPanel());
	}
}
