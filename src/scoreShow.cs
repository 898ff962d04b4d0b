/// <summary>
/// Keeps in b one decimal digit of a score, picked by div.
/// </summary>
[System.Serializable]
public class scoreShow : UnityEngine.MonoBehaviour {
    public int div;
    public int b;
    /// <summary>
    /// Integer math: div 100 and score 1234 give 34 / 10 = 3; div under 10 divides by zero.
    /// </summary>
    public void Score(int sco) => b = (int)UnityEngine.Mathf.Floor(sco % div / (div / 10));
    public void Main() {
    }
}
