/*
 * Logs in to PlayFab with the inspector's title ID and custom ID, creating an account when
 * CreatNew is true, and records the resulting PlayFab ID in UserId. LoginedCon is set to 1 on
 * success and to 2 on failure.
 */
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;

public class pfLoginWithCustomID : MonoBehaviour
{
	public string pfTitleId;
	public string UserId;
	public string pfCustomId;
	public int LoginedCon;
	
	public bool CreatNew = true;
	
	private void newCustomID() {
		var request = new LoginWithCustomIDRequest { TitleId = pfTitleId, CreateAccount = CreatNew, CustomId = pfCustomId};
		PlayFabClientAPI.LoginWithCustomID(request, OnLoggedIn, OnLoginError);
	}
	private void OnLoggedIn(LoginResult result)
	{	
			UserId = result.PlayFabId;
			Debug.Log("Login Ok");
			LoginedCon = 1;
	}
	
	private void OnLoginError(PlayFabError error)
	{
		Debug.LogError("Error logging in player with custom ID:");
		Debug.LogError(error);
		LoginedCon = 2;
	}
}
