// Stand-in for the Unity engine, which can't run here: only what the scripts call.
namespace UnityEngine {
	public class MonoBehaviour {}

	public static class Debug {
		public static void Log(object message) => System.Console.WriteLine(message);
		public static void LogError(object message) => System.Console.Error.WriteLine(message);
	}

	public static class Application {
		// No browser here: the URL is written out instead.
		public static void OpenURL(string url) => System.Console.WriteLine("OpenURL " + url);
	}

	public static class Mathf {
		public static float Floor(float f) => (float)System.Math.Floor(f);
	}
}
