/*
 * Sends a single statistic update to PlayFab, setting the statistic named pfStatisticsName to
 * pfStatisticSent. actCon is set to 1 on success or to 2 on error.
 */
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;
using System.Collections.Generic;

public class pfUpdatePlayerStatistics : MonoBehaviour {

	public int actCon;
	public string pfStatisticsName;
	/// <summary>
	/// This is the value sent with the update. It stays at 10 unless it is changed in the
	/// inspector.
	/// </summary>
	public int pfStatisticSent = 10;
	void goUpdateStatistic () {
		var request = new UpdatePlayerStatisticsRequest {
		Statistics = new List<StatisticUpdate> {
		new StatisticUpdate {
		StatisticName = pfStatisticsName,
		Value = pfStatisticSent
		}
			}
		};
		PlayFabClientAPI.UpdatePlayerStatistics(request, Callback, ErrorCallback);
	}
	
	void Callback(UpdatePlayerStatisticsResult result) {
		Debug.Log("Update PlayerStatistics Ok");
		actCon = 1;
	}

	void ErrorCallback(PlayFabError error) {
		Debug.LogError("Error Update PlayerStatistics");
		Debug.LogError(error);
		actCon = 2;
	}
}
