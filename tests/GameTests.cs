using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using PlayFab;
using PlayFab.ClientModels;
using Xunit;

// One class, so the tests run one at a time against the stand-in's static title.
public class GameTests {
	/// <summary>
	/// A new writer for each test instance, so output from an earlier test can never satisfy an
	/// assertion.
	/// </summary>
	readonly StringWriter output = new();

	public GameTests() {
		PlayFabClientAPI.Reset();
		PlayFabSettings.TitleId = null;
		Console.SetOut(output);
	}

	// Calls an action method by name, private or public, as SendMessage does.
	static T Send<T>(T component, string message, params object[] args) {
		// Returning the component lets a test read what the call left in the same expression, as
		// in Send(...).actCon.
		typeof(T).GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(component, args);
		return component;
	}

	/// <summary>
	/// Logs in to title T1 with the custom-id component; with creatNew false, an id the title has
	/// not seen is expected to fail.
	/// </summary>
	static pfLoginWithCustomID Login(string customId, bool creatNew = true) =>
		Send(new pfLoginWithCustomID { pfTitleId = "T1", pfCustomId = customId, CreatNew = creatNew }, "newCustomID");

	[Fact]
	public void StoreLinksOpenTheirUrls() {
		Send(new MoreAppsLink(), "GoUrl");
		Send(new RateLink(), "GoRate");
		Assert.Contains("OpenURL http://play.google.com/store/apps/details?id=com.example.moreapps", output.ToString());
		Assert.Contains("OpenURL http://play.google.com/store/apps/details?id=com.example.rategame", output.ToString());
	}

	[Fact]
	public void ScorePicksTheDigit() {
		Assert.Equal(2, Send(new scoreShow { div = 100 }, "Score", 4725).b);
	}

	[Fact]
	public void CustomIdLoginKeepsThePlayerId() {
		var first = Login("dev1");
		Assert.Equal(1, first.LoginedCon);
		Assert.False(string.IsNullOrEmpty(first.UserId));
		Assert.Equal(first.UserId, Login("dev1", false).UserId);
	}

	[Fact]
	public void KeptLoginLogsInToTheTitleInTitleId() {
		var keep = new pfLoginWithCustomIDKeep { TitleId = "A1B2" };
		// Awake goes before Start, the order Unity uses; the constructor cleared
		// PlayFabSettings.TitleId, so A1B2 there can only have come from the component.
		Send(keep, "Awake");
		Send(keep, "Start");
		Assert.Equal("A1B2", PlayFabSettings.TitleId);
		Assert.True(keep.IsLoggedIn);
		Assert.NotNull(keep.UserId);
	}

	[Fact]
	public void UsernameLogin() {
		PlayFabClientAPI.Accounts["ann"] = "secret";
		Assert.Equal(1, Send(new pfLoginWithPlayFab { pfTitleId = "T1", pfUsername = "ann", pfPassword = "secret" }, "LoginWithPlayFabID").actCon);
	}

	[Fact]
	public void DataWrittenIsReadBack() {
		Login("dev1");
		var write = Send(new pfUpdateUserData1 { ke1 = "coins", da1 = "5", ke2 = "level", da2 = "3" }, "pfSetUserData2");
		var pub = Send(new pfUpdateUserDataPublic { ke1 = "name", da1 = "Ann", pfDataPermission = UserDataPermission.Public }, "pfSetUserDataPu1");
		Assert.Equal(1, write.actCon);
		Assert.Equal(1, pub.actCon);
		Assert.Contains("data name=Ann (Public)", output.ToString());

		var get = Send(new pfGetUserData { pfGetKey1 = new List<string> { "level", "coins" } }, "GetUserData");
		// The keys are asked for as level, then coins, and the expected 3 and 5 follow that order.
		Assert.Equal((1, "3", "5"), (get.actCon, get.getk1, get.getk2));

		var set = Send(new pfGetUserDataSet { pfGetKey1 = new List<string>(), k1 = "coins", k2 = "name", d3 = "old" }, "GetUserData2");
		Assert.Equal((1, "5", "Ann", "old"), (set.actCon, set.d1, set.d2, set.d3));
	}

	[Fact]
	public void SecondGetUserDataGivesNewValues() {
		Login("dev1");
		var write = Send(new pfUpdateUserData1 { ke1 = "level", da1 = "3" }, "pfSetUserData1");
		var get = Send(new pfGetUserData { pfGetKey1 = new List<string> { "level" } }, "GetUserData");
		write.da1 = "4";
		Send(write, "pfSetUserData1");
		// The second write overwrites the stored record, so the second read must report 4 and not
		// the 3 from the first read.
		Send(get, "GetUserData");
		Assert.Equal("4", get.getk1);
	}

	[Fact]
	public void StatisticIsStored() {
		Login("dev1");
		Assert.Equal(1, Send(new pfUpdatePlayerStatistics { pfStatisticsName = "best", pfStatisticSent = 42 }, "goUpdateStatistic").actCon);
		Assert.Contains("statistic best=42", output.ToString());
	}

	[Fact]
	public void CurrencyBalancesByCode() {
		PlayFabClientAPI.Currencies["GO"] = 100;
		PlayFabClientAPI.Currencies["SI"] = 5;
		Login("dev1");
		var vc = Send(new pfVirtualCurrency { vc1 = "SI", vc2 = "GO", vc3 = "XX", ge3 = 7 }, "getVC");
		// SI and GO read 5 and 100 from the title's table; XX has no entry there, and the preset
		// ge3 of 7 is expected to stay.
		Assert.Equal((1, 5, 100, 7), (vc.actCon, vc.ge1, vc.ge2, vc.ge3));
	}

	[Fact]
	public void DisplayNameIsSet() {
		Login("dev1");
		Assert.Equal(1, Send(new pfupdateDisplayname { pfDisplayname = "Annie" }, "updateDisplayname").actCon);
		Assert.Contains("display name Annie", output.ToString());
	}

	[Fact]
	public void FailedLoginsAndKeptSession() {
		// The id nobody has never logged in, and with no account creation the login is expected to
		// give LoginedCon 2.
		Assert.Equal(2, Login("nobody", false).LoginedCon);
		PlayFabClientAPI.Accounts["ann"] = "secret";
		Assert.Equal(2, Send(new pfLoginWithPlayFab { pfTitleId = "T1", pfUsername = "ann", pfPassword = "wrong" }, "LoginWithPlayFabID").actCon);

		// With a session already held, the kept login sends no request.
		Login("dev1");
		var keep = new pfLoginWithCustomIDKeep { TitleId = "T1" };
		Send(keep, "Start");
		// Only Start is sent; a null UserId shows that no login result reached the component.
		Assert.Null(keep.UserId);
	}

	[Fact]
	public void CallsFailBeforeLoginAndOnShortName() {
		Assert.Equal(2, Send(new pfVirtualCurrency(), "getVC").actCon);
		Assert.Equal(2, Send(new pfGetUserData { pfGetKey1 = new List<string> { "coins" } }, "GetUserData").actCon);
		Login("dev1");
		Assert.Equal(2, Send(new pfupdateDisplayname { pfDisplayname = "Al" }, "updateDisplayname").actCon);
	}
}
