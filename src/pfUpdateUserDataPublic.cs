/*
 * Writes the first one to four pairs from ke1/da1 through ke4/da4 to the player's PlayFab user
 * data in a single request, chosen by which pfSetUserDataPuN method is called. actCon is set to 1
 * when PlayFab confirms the update and to 2 on error, so a caller can poll it after starting a
 * request.
 */
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;
using System.Collections.Generic;

public class pfUpdateUserDataPublic : MonoBehaviour {
	
	public int actCon;
	
	public string ke1;
	public string ke2;
	public string ke3;
	public string ke4;
	public string da1;
	public string da2;
	public string da3;
	public string da4;

	/// <summary>
	/// This permission applies to every pair sent in a request; the methods do not set it per key.
	/// </summary>
	public UserDataPermission pfDataPermission;

	void pfSetUserDataPu1 () {
		// Building the dictionary throws on a null ke1, and in the longer methods it throws on
		// repeated keys, so no request is sent in either case.
		var request = new UpdateUserDataRequest {Permission = pfDataPermission, Data = new Dictionary<string, string>(){{ke1, da1},}};
		PlayFabClientAPI.UpdateUserData(request, Callback, ErrorCallback);
	}
	void pfSetUserDataPu2 () {
		var request = new UpdateUserDataRequest {Permission = pfDataPermission, Data = new Dictionary<string, string>(){{ke1, da1},{ke2, da2},}};
		PlayFabClientAPI.UpdateUserData(request, Callback, ErrorCallback);
	}
	void pfSetUserDataPu3 () {
		var request = new UpdateUserDataRequest {Permission = pfDataPermission, Data = new Dictionary<string, string>(){{ke1, da1},{ke2, da2},{ke3, da3},}};
		PlayFabClientAPI.UpdateUserData(request, Callback, ErrorCallback);
	}
	void pfSetUserDataPu4 () {
		var request = new UpdateUserDataRequest {Permission = pfDataPermission, Data = new Dictionary<string, string>(){{ke1, da1},{ke2, da2},{ke3, da3},{ke4, da4},}};
		PlayFabClientAPI.UpdateUserData(request, Callback, ErrorCallback);
	}
	
	void Callback(UpdateUserDataResult result) {
		Debug.Log("Update PlayerData Ok");
		actCon = 1;
	}

	private void ErrorCallback(PlayFabError error) {
		Debug.LogError("Error Update PlayerData");
		Debug.LogError(error);
		actCon = 2;
    }
	
}
