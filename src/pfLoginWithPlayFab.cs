/*
 * Logs in to PlayFab with a username and password for the given title and reports the outcome in
 * actCon: 1 on success, 2 on error. The returned LoginResult is not kept.
 */
using PlayFab.ClientModels;
using PlayFab;
using UnityEngine;

public class pfLoginWithPlayFab : MonoBehaviour{
	public string pfTitleId;
	public string pfUsername;
	public string pfPassword;
	public int actCon;
	
	private void LoginWithPlayFabID() {
		var request = new LoginWithPlayFabRequest { TitleId = pfTitleId, Username = pfUsername, Password = pfPassword, };
		PlayFabClientAPI.LoginWithPlayFab(request, OnLoggedIn, OnLoginError);
	}
	private void OnLoggedIn(LoginResult result)
	{
			Debug.Log("PlayFabID Login Ok");
			actCon = 1;
	}
	
	private void OnLoginError(PlayFabError error)
	{
		Debug.LogError("Error logging in player with PlayFabID:");
		Debug.LogError(error);
		actCon = 2;
	}
}
