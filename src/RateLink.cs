/// <summary>
/// Opens the game's store listing for rating when GoRate is called.
/// </summary>
[System.Serializable]
public class RateLink : UnityEngine.MonoBehaviour {
    public void GoRate() => UnityEngine.Application.OpenURL("http://play.google.com/store/apps/details?id=com.example.rategame");
    public void Main() {
    }
}
