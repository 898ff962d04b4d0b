/*
 * Fetches PlayFab user data for up to four keys, k1 to k4, and stores each returned value in the
 * matching d field, matching by key rather than by position. Each GetUserDataN method appends the
 * first N keys to pfGetKey1 and sends that list as the request, so repeated calls keep adding to
 * the same list. actCon is set to 1 once the response has been handled and to 2 on error.
 */
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;
using System.Collections.Generic;

public class pfGetUserDataSet : MonoBehaviour {

	public int actCon;

	public List<string> pfGetKey1;
	public string d1;
	public string d2;
	public string d3;
	public string d4;
	public string k1;
	public string k2;
	public string k3;
	public string k4;
	private string key;
	
	public int getCount = 1;

	/// <summary>
	/// Nothing in this class calls it.
	/// </summary>
	private void setList() {
		pfGetKey1.Add(k1);
		pfGetKey1.Add(k2);
		pfGetKey1.Add(k3);
		pfGetKey1.Add(k4);
	}

	/// <summary>
	/// pfGetKey1 is not cleared here. Calling GetUserData1 and then GetUserData2 sends a request
	/// holding k1, k1, k2.
	/// </summary>
	void GetUserData1 () {
		pfGetKey1.Add(k1);
		var request = new GetUserDataRequest {Keys = pfGetKey1};
		PlayFabClientAPI.GetUserData(request, Callback, ErrorCallback);
	}
	void GetUserData2 () {
		pfGetKey1.Add(k1);
		pfGetKey1.Add(k2);
		var request = new GetUserDataRequest {Keys = pfGetKey1};
		PlayFabClientAPI.GetUserData(request, Callback, ErrorCallback);
	}
	void GetUserData3 () {
		pfGetKey1.Add(k1);
		pfGetKey1.Add(k2);
		pfGetKey1.Add(k3);
		var request = new GetUserDataRequest {Keys = pfGetKey1};
		PlayFabClientAPI.GetUserData(request, Callback, ErrorCallback);
	}
	void GetUserData4 () {
		pfGetKey1.Add(k1);
		pfGetKey1.Add(k2);
		pfGetKey1.Add(k3);
		pfGetKey1.Add(k4);
		var request = new GetUserDataRequest {Keys = pfGetKey1};
		PlayFabClientAPI.GetUserData(request, Callback, ErrorCallback);
	}
	
	void Callback(GetUserDataResult result) {
		foreach (var eachData in result.Data) {
			Debug.Log("    " + eachData.Key + " == " + eachData.Value.Value);
			key = eachData.Key;
			// The four checks are independent. If two k fields hold the same key, both d fields
			// get the value, and a key that is not returned leaves its d field unchanged.
			if (k1==key) {d1 = eachData.Value.Value;}
			if (k2==key) {d2 = eachData.Value.Value;}
			if (k3==key) {d3 = eachData.Value.Value;}
			if (k4==key) {d4 = eachData.Value.Value;}
		}

		Debug.Log("Get PlayerData Ok");
		actCon = 1;
	}


	private void ErrorCallback(PlayFabError error) {
		Debug.LogError("Error Get PlayerData");
		Debug.LogError(error);
		actCon = 2;
    }
}
