// Plain stand-in for the Unity engine, which is not rebuilt: only what the scripts call.
namespace UnityEngine {

	public class MonoBehaviour {
	}

	public static class Application {
		// The game's data folder, as the engine gives it; the host sets it.
		public static string dataPath;
	}
}
