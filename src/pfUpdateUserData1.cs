/*
 * Writes one to four key/value pairs to the player's PlayFab user data, using the permission
 * chosen in pfDataPermission. Each pfSetUserDataN method builds a dictionary of the first N pairs,
 * ke1/da1 through keN/daN, and sends it in one request. The shared callbacks set actCon to 1 on
 * success and to 2 on error.
 */
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;
using System.Collections.Generic;

public class pfUpdateUserData1 : MonoBehaviour {
	
	public int actCon;
	
	public string ke1;
	public string ke2;
	public string ke3;
	public string ke4;
	public string da1;
	public string da2;
	public string da3;
	public string da4;

	public UserDataPermission pfDataPermission;

	void pfSetUserData1 () {
		// Dictionary initializers call Add, so a null key throws here. In the longer methods, two
		// equal ke fields throw ArgumentException before any request is sent.
		var request = new UpdateUserDataRequest {Permission = pfDataPermission, Data = new Dictionary<string, string>(){{ke1, da1},}};
		PlayFabClientAPI.UpdateUserData(request, Callback, ErrorCallback);
	}
	void pfSetUserData2 () {
		var request = new UpdateUserDataRequest {Permission = pfDataPermission, Data = new Dictionary<string, string>(){{ke1, da1},{ke2, da2},}};
		PlayFabClientAPI.UpdateUserData(request, Callback, ErrorCallback);
	}
	void pfSetUserData3 () {
		var request = new UpdateUserDataRequest {Permission = pfDataPermission, Data = new Dictionary<string, string>(){{ke1, da1},{ke2, da2},{ke3, da3},}};
		PlayFabClientAPI.UpdateUserData(request, Callback, ErrorCallback);
	}
	void pfSetUserData4 () {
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
