// Where the game's servers answer. The host is a setting, pointed at this machine.
public static class GameServerManager
{
	public static string host = "http://localhost:8080";

	// The app config: the game constants the server sends at start-up.
	public static string AppConfigUrl()
	{
		return host.TrimEnd('/') + "/app_config";
	}
}
