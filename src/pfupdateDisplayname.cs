/*
 * Sets the player's title display name in PlayFab to pfDisplayname and reports the result in
 * actCon: 1 on success, 2 on error.
 */
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;

public class pfupdateDisplayname : MonoBehaviour {

public string pfDisplayname;
public int actCon;

void updateDisplayname () {
	var request = new UpdateUserTitleDisplayNameRequest { DisplayName = pfDisplayname };
	PlayFabClientAPI.UpdateUserTitleDisplayName(request, Callback, ErrorCallback);
}
void Callback(UpdateUserTitleDisplayNameResult result) {
	Debug.Log("Update Displayname Ok");
	actCon = 1;
}
private void ErrorCallback(PlayFabError error) {
	Debug.LogError("Error Update Displayname");
	Debug.LogError(error);
	actCon = 2;
    }
}
