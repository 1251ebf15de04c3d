// The app-config server's answer: an error (0 is none) with its message, and the config.
public class FetchAppConfigResponse
{
    public int error;
    public string message;
    public GameConstantConfigBag data;
}
