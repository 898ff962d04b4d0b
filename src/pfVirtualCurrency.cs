/*
 * Reads the player's inventory from PlayFab and copies the balances of up to four currency codes,
 * named in vc1 to vc4, into ge1 to ge4. actCon is set to 1 after the balances are stored and to 2
 * on error.
 */
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;

public class pfVirtualCurrency : MonoBehaviour {
	public string vc1;
	public string vc2;
	public string vc3;
	public string vc4;
	public int ge1;
	public int ge2;
	public int ge3;
	public int ge4;
	public string kk;
	

	public int actCon;
	void getVC () {
		var request = new GetUserInventoryRequest {};
		PlayFabClientAPI.GetUserInventory(request, Callback, ErrorCallback);
	}

	void Callback(GetUserInventoryResult result) {
		foreach (var eachData in result.VirtualCurrency) {
			Debug.Log("    " + eachData.Key + " == " + eachData.Value);
			kk = eachData.Key;
			// A currency code that is missing from the result leaves its ge field at its previous
			// value.
			if (vc1==kk) {ge1 = eachData.Value;}
			if (vc2==kk) {ge2 = eachData.Value;}
			if (vc3==kk) {ge3 = eachData.Value;}
			if (vc4==kk) {ge4 = eachData.Value;}
		}

		Debug.Log("Get VirtualCurrency Ok");
		actCon = 1;
	}
	
	private void ErrorCallback(PlayFabError error) {
		Debug.LogError("Error Get VirtualCurrency");
		Debug.LogError(error);
		actCon = 2;
    }
}
