/*
 * Tests the game's data handling: web server replies, login and club-name checks, encryption and
 * the option file. They drive components directly on the stub engine and reach private members by
 * reflection through the Private flags. Manager resets the engine and builds a control manager
 * whose message label the reply and login tests read. Reply plants a reply string in the web
 * server's private receive field and steps the engine once, so the server's frame update handles
 * it. The Engine collection keeps these tests from running in parallel with the others that share
 * the engine.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class DataTests
{
	const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

	static ILSCtrlManager Manager()
	{
		Engine.Reset();
		ILSCtrlManager cm = new GameObject("ILSCtrlManager").AddComponent<ILSCtrlManager>();
		cm.m_ctrlList = new ILSCtrl[(int)eCtrl.Num];
		return cm;
	}

	static void Reply(ILSWebServer web, eILSMessage msg, int result)
	{
		// Doubled braces are literal in string.Format, so Login with result 1 gives
		// {"Message":<Login's number>,"ResultNumber":1,"Param":0}.
		typeof(ILSWebServer).GetField("m_szRevMessage", Private).SetValue(web, string.Format("{{\"Message\":{0},\"ResultNumber\":{1},\"Param\":0}}", (int)msg, result));
		Engine.Step(0.1f);
	}

	[Fact]
	public void ReplyErrorShowsItsTextAndAnUnknownOneItsNumber()
	{
		ILSCtrlManager cm = Manager();
		ILSWebServer web = new GameObject("ILSWebServer").AddComponent<ILSWebServer>();
		Reply(web, eILSMessage.Login, 1);
		Assert.Equal("Wrong password.", cm.m_lblMessage.text);
		Reply(web, eILSMessage.CreateClub, 1);
		Assert.Equal("That name is already taken.", cm.m_lblMessage.text);
		Reply(web, eILSMessage.Login, 99);
		// A result number with no text of its own is shown as a number instead of a message.
		Assert.Equal("2000099", cm.m_lblMessage.text);
		// A proxy's page that does not parse is dropped, not parsed again every frame.
		typeof(ILSWebServer).GetField("m_szRevMessage", Private).SetValue(web, "<style>p{color:red}</style>");
		Engine.Step(0.1f);
		Assert.Equal(string.Empty, typeof(ILSWebServer).GetField("m_szRevMessage", Private).GetValue(web));
		Assert.Equal("noSuchKey", ILSDataManager.inst.GetPopupMessage("noSuchKey"));
	}

	[Fact]
	public void LoginAndNameChecks()
	{
		ILSCtrlManager cm = Manager();
		GameObject go = new GameObject("ILSPanelLogin");
		go.SetActive(false);
		ILSPanelLogin login = go.AddComponent<ILSPanelLogin>();
		login.m_inpAccount.text = "my id";
		login.m_inpPassword.text = "pw1";
		typeof(ILSPanelLogin).GetMethod("OnClickNewAccount", Private).Invoke(login, null);
		Assert.Equal(ILSDataManager.inst.GetClientMessage(1), cm.m_lblMessage.text);
		// A login character must be usable, not blank, and English or a digit, so "pa$s" fails on
		// the sign and the Hangul syllable fails on its script.
		Func<char, bool> loginChar = ch => !ILSGlobal.IsUnavailableChar(ch) && !ILSGlobal.IsBlank(ch) && (ILSGlobal.IsEnglish(ch) || ILSGlobal.IsNumeric(ch));
		Assert.True("Player07".All(loginChar));
		Assert.False("pa$s".All(loginChar) || "한".All(loginChar));

		// A club name the filter changes is refused and shown filtered.
		ILSCtrlPopupChangeClubName rename = new GameObject("rename").AddComponent<ILSCtrlPopupChangeClubName>();
		rename.m_inpClubName.text = "ShitFC";
		rename.gameObject.SendMessage("OnClickApply");
		Assert.Equal("****FC", rename.m_inpClubName.text);
		Assert.True(ILSGlobal.IsValidString("SeoulFC"));
		// Each of these is refused: a space, markup signs, and a name of thirteen plain letters.
		Assert.False(ILSGlobal.IsValidString("Seoul FC") || ILSGlobal.IsValidString("<b>FC") || ILSGlobal.IsValidString("FCabcdefghijk"));
		// With false a space inside a name passes, but a name of blanks alone still fails.
		Assert.True(ILSGlobal.IsValidString("hello there", false));
		Assert.False(ILSGlobal.IsValidString("  ", false));
	}

	[Fact]
	public void EncryptIsReadBackWithTheKey()
	{
		string json = "{\"ClubID\":7,\"Name\":\"FC\"}";
		string data = ILSGlobal.Encrypt(json);
		// Two encryptions of the same text differ, so each carries a fresh IV. The first 16
		// decoded bytes are that IV and the rest is CBC ciphertext under the fixed ASCII key;
		// DecryptCbc removes PKCS7 padding by default.
		Assert.NotEqual(data, ILSGlobal.Encrypt(json));
		byte[] all = Convert.FromBase64String(data);
		using (Aes aes = Aes.Create())
		{
			aes.Key = Encoding.ASCII.GetBytes("ILSDataSecretKey");
			Assert.Equal(json, Encoding.UTF8.GetString(aes.DecryptCbc(all.Skip(16).ToArray(), all.Take(16).ToArray())));
		}
	}

	[Fact]
	public void OptionFileIsWrittenAndReadBack()
	{
		Engine.Reset();
		ILSDataManager.m_fVolumeBGM = 0.3f;
		ILSDataManager.m_fVolumeEffect = 0.8f;
		ILSDataManager.m_iMailListOrder = 1;
		ILSDataManager.inst.WriteOptionFile();

		// The intro takes the quieter of the two volumes from the file.
		GameObject go = new GameObject("ILSOpening");
		// The object stays inactive while the component is added, so its start-up runs only at
		// SetActive(true), after the two transforms it needs are set.
		go.SetActive(false);
		ILSOpening opening = go.AddComponent<ILSOpening>();
		opening.m_trmOpening = new[] { new GameObject("logo").transform, new GameObject("loading").transform };
		go.SetActive(true);
		// 0.3 is the lower of the two written volumes, 0.3 and 0.8, compared to three decimal
		// places.
		Assert.Equal(0.3f, (float)typeof(ILSOpening).GetField("m_fVolume", Private).GetValue(opening), 3);

		ILSDataManager.m_fVolumeBGM = 1f;
		ILSDataManager.m_iMailListOrder = 0;
		// The in-memory values were overwritten just before this, so only the read from the file
		// can restore 0.3 and 1.
		ILSDataManager.ReadOptionFile();
		Assert.Equal(0.3f, ILSDataManager.m_fVolumeBGM, 3);
		Assert.Equal(1, ILSDataManager.m_iMailListOrder);
	}
}
