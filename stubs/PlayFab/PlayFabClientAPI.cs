// Stand-in for the PlayFab service and the callback-style client calls of its Unity SDK, which
// can't be reached here: one title kept in memory, each call answered at once through its callback.
using System;
using System.Collections.Generic;
using PlayFab.ClientModels;

namespace PlayFab {
	public static class PlayFabSettings {
		public static string TitleId;
	}

	public class PlayFabError {
		public string ErrorMessage;
		public override string ToString() => ErrorMessage;
	}

	public static class PlayFabClientAPI {
		// The title's setup, kept outside the client by the real service.
		public static Dictionary<string, string> Accounts = new();  // username -> password
		public static Dictionary<string, int> Currencies = new();   // code -> starting balance

		class Player {
			public string Id = Guid.NewGuid().ToString("N").Substring(0, 16).ToUpper();
			public Dictionary<string, UserDataRecord> Data = new();
			public Dictionary<string, int> Statistics = new();
			public string DisplayName;
		}
		static Dictionary<string, Player> players = new();  // "custom:ID" or "user:NAME" -> player
		static Player logged;

		// Starts again from an empty title.
		public static void Reset() {
			Accounts.Clear();
			Currencies.Clear();
			players.Clear();
			logged = null;
		}

		public static bool IsClientLoggedIn() => logged != null;

		public static void LoginWithCustomID(LoginWithCustomIDRequest request, Action<LoginResult> ok, Action<PlayFabError> fail) {
			if (string.IsNullOrEmpty(request.CustomId))
				Fail(fail, "CustomId is empty");
			else if (!players.ContainsKey("custom:" + request.CustomId) && !request.CreateAccount)
				Fail(fail, "User not found: " + request.CustomId);
			else
				Login(request.TitleId, "custom:" + request.CustomId, ok, fail);
		}

		public static void LoginWithPlayFab(LoginWithPlayFabRequest request, Action<LoginResult> ok, Action<PlayFabError> fail) {
			if (request.Username == null || !Accounts.TryGetValue(request.Username, out var password) || password != request.Password)
				Fail(fail, "Invalid username or password");
			else
				Login(request.TitleId, "user:" + request.Username, ok, fail);
		}

		static void Login(string titleId, string key, Action<LoginResult> ok, Action<PlayFabError> fail) {
			if (string.IsNullOrEmpty(titleId) && string.IsNullOrEmpty(PlayFabSettings.TitleId)) {
				Fail(fail, "Title id is missing");
				return;
			}
			if (!players.TryGetValue(key, out logged)) {
				players[key] = logged = new Player();
				Console.WriteLine("PlayFab: new player " + logged.Id + " for " + key);
			}
			// The callback runs at once, inside the call; the Unity SDK runs it later, once the
			// HTTP reply has arrived.
			ok(new LoginResult { PlayFabId = logged.Id });
		}

		public static void GetUserData(GetUserDataRequest request, Action<GetUserDataResult> ok, Action<PlayFabError> fail) {
			if (!LoggedIn(fail)) return;
			var result = new GetUserDataResult();
			foreach (var key in request.Keys?.Count > 0 ? request.Keys : new List<string>(logged.Data.Keys))
				if (key != null && logged.Data.TryGetValue(key, out var record))
					result.Data.TryAdd(key, record);
			ok(result);
		}

		public static void UpdateUserData(UpdateUserDataRequest request, Action<UpdateUserDataResult> ok, Action<PlayFabError> fail) {
			if (!LoggedIn(fail)) return;
			foreach (var pair in request.Data) {
				logged.Data[pair.Key] = new UserDataRecord { Value = pair.Value, Permission = request.Permission };
				Console.WriteLine("PlayFab: " + logged.Id + " data " + pair.Key + "=" + pair.Value + " (" + request.Permission + ")");
			}
			ok(new UpdateUserDataResult());
		}

		public static void UpdatePlayerStatistics(UpdatePlayerStatisticsRequest request, Action<UpdatePlayerStatisticsResult> ok, Action<PlayFabError> fail) {
			if (!LoggedIn(fail)) return;
			foreach (var s in request.Statistics) {
				logged.Statistics[s.StatisticName] = s.Value;
				Console.WriteLine("PlayFab: " + logged.Id + " statistic " + s.StatisticName + "=" + s.Value);
			}
			ok(new UpdatePlayerStatisticsResult());
		}

		public static void GetUserInventory(GetUserInventoryRequest request, Action<GetUserInventoryResult> ok, Action<PlayFabError> fail) {
			// Every player gets a fresh copy of the title's starting balances, whereas the real
			// service keeps and changes a balance per player.
			if (LoggedIn(fail)) ok(new GetUserInventoryResult { VirtualCurrency = new Dictionary<string, int>(Currencies) });
		}

		public static void UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest request, Action<UpdateUserTitleDisplayNameResult> ok, Action<PlayFabError> fail) {
			if (!LoggedIn(fail)) return;
			var name = request.DisplayName ?? "";
			if (name.Length < 3 || name.Length > 25) {
				Fail(fail, "Display name must be 3 to 25 characters: " + name);
				return;
			}
			logged.DisplayName = name;
			Console.WriteLine("PlayFab: " + logged.Id + " display name " + name);
			ok(new UpdateUserTitleDisplayNameResult());
		}

		static bool LoggedIn(Action<PlayFabError> fail) {
			if (logged == null) Fail(fail, "Must be logged in to call this method");
			return logged != null;
		}

		static void Fail(Action<PlayFabError> fail, string message) => fail(new PlayFabError { ErrorMessage = message });
	}
}
