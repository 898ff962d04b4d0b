// Stand-in for the request and result classes of the PlayFab Unity SDK: only what the scripts use.
using System.Collections.Generic;

namespace PlayFab.ClientModels {
	public enum UserDataPermission { Private, Public }

	public class UserDataRecord {
		public string Value;
		public UserDataPermission Permission;
	}

	public class LoginWithCustomIDRequest { public string TitleId; public string CustomId; public bool CreateAccount; }
	public class LoginWithPlayFabRequest { public string TitleId; public string Username; public string Password; }
	/// <summary>
	/// The SDK's LoginResult also carries fields such as SessionTicket and NewlyCreated; here only
	/// PlayFabId is filled.
	/// </summary>
	public class LoginResult { public string PlayFabId; }

	public class GetUserDataRequest { public List<string> Keys; }
	public class GetUserDataResult { public Dictionary<string, UserDataRecord> Data = new(); }
	public class UpdateUserDataRequest { public Dictionary<string, string> Data; public UserDataPermission Permission; }
	public class UpdateUserDataResult {}

	public class StatisticUpdate { public string StatisticName; public int Value; }
	public class UpdatePlayerStatisticsRequest { public List<StatisticUpdate> Statistics; }
	public class UpdatePlayerStatisticsResult {}

	public class GetUserInventoryRequest {}
	public class GetUserInventoryResult { public Dictionary<string, int> VirtualCurrency; }

	public class UpdateUserTitleDisplayNameRequest { public string DisplayName; }
	public class UpdateUserTitleDisplayNameResult {}
}
