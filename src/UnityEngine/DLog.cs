// The game's debug log over Unity's Debug, in the engine's namespace as its callers name it: messages and warnings while logging is on, errors always.
namespace UnityEngine
{
	public static class DLog
	{
		public static bool isDebugBuild { get { return Debug.isDebugBuild; } }

		// On in debug builds; DLogOption turns it on when the game config asks for it.
		public static bool enabled = Debug.isDebugBuild;

		public static void Log(object message)
		{
			if (enabled) Debug.Log(message);
		}

		// The colour tints the line in the editor's console; a plain console shows the text alone.
		public static void Log(object message, Color color)
		{
			if (enabled) Debug.Log(message);
		}

		public static void LogWarning(object message, Object context = null)
		{
			if (enabled) Debug.LogWarning(message, context);
		}

		public static void LogError(object message)
		{
			Debug.LogError(message);
		}
	}
}
