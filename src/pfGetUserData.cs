/*
 * Requests the user data entries named in pfGetKey1 from PlayFab and stores the values of the
 * first two entries returned, in enumeration order, in getk1 and getk2. actCon is set to 1 when
 * the response has been handled and to 2 on error.
 */
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;
using System.Collections.Generic;

public class pfGetUserData : MonoBehaviour {

	public int actCon;

	public List<string> pfGetKey1;
	public string getk1;
	public string getk2;
	public int getCount = 1;
	
	void GetUserData () {
		getCount = 1;
		var request = new GetUserDataRequest {Keys = pfGetKey1};
		PlayFabClientAPI.GetUserData(request, Callback, ErrorCallback);
	}

	void Callback(GetUserDataResult result) {
		// Entries past the second are only logged. If only one entry comes back, getk2 keeps its
		// previous value.
		foreach (var eachData in result.Data) {
			Debug.Log("    " + eachData.Key + " == " + eachData.Value.Value);
			// Checked before getCount == 1 so one entry fills only one slot; getCount is reset
			// at each request.
			if (getCount == 2) {
				getk2 = eachData.Value.Value;
				getCount ++;
			}
			if (getCount == 1) {
				getk1 = eachData.Value.Value;
				getCount ++;
			}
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
