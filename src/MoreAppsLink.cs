/// <summary>
/// Opens an app store listing in the browser when GoUrl is called.
/// </summary>
[System.Serializable]
public class MoreAppsLink : UnityEngine.MonoBehaviour {
    public void GoUrl() => UnityEngine.Application.OpenURL("http://play.google.com/store/apps/details?id=com.example.moreapps");
    public void Main() {
    }
}
