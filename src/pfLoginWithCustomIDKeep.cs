/*
 * Logs in to PlayFab with a custom ID as soon as the object starts, skipping the call if the
 * client is already logged in, and stores the returned PlayFab ID in UserId.
 */
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;

public class pfLoginWithCustomIDKeep : MonoBehaviour
{
	public string TitleId;

	public string UserId {get; private set; }
	
	public bool IsLoggedIn { get { return PlayFabClientAPI.IsClientLoggedIn(); } }
	
	protected void Awake()
	{
		// Awake runs before Start, so the global title ID is already set when LoginWithCustomID
		// sends its request.
		PlayFabSettings.TitleId = TitleId;
	}
	
	protected void Start()
	{
		LoginWithCustomID();
	}
	
	private void LoginWithCustomID()
	{
		if (IsLoggedIn)
			return;
		
		// The title comes from the TitleId field; the custom ID is a literal string.
		var request = new LoginWithCustomIDRequest { TitleId = TitleId, CreateAccount = true, CustomId = "YOUR_CUSTOM_ID" };
		PlayFabClientAPI.LoginWithCustomID(request, OnLoggedIn, OnLoginError);
	}
	
	private void OnLoggedIn(LoginResult result)
	{
		UserId = result.PlayFabId;
		Debug.Log("Login Ok");
	}
	
	private static void OnLoginError(PlayFabError error)
	{
		Debug.LogError("Error logging in player with custom ID:");
		Debug.LogError(error);
	}
}
