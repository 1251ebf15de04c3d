// What the app config the server hands out before sign-in sets: sign-in ways, server choice,
// maintenance, logging, web pages, where the static files are and where the app is downloaded.
public class GameInitConfig
{
    public bool enableGuest = true;
    public bool enableFacebook;
    public bool enableGoogle;
    public bool isLoginWithTelroLio;
    public bool enableAutoLogin;
    public bool enableChooseServer;
    public bool enableTermOfService;
    public bool enableLog;
    public bool isMaintain;
    public string nameSource;
    public string termOfServiceUrl;
    public string webEventUrlFormat;
    public string webEventAddress;
    public int[] webEdgeInsets = new int[4];
    public double timeLoadPerCacheConfig;
    public string staticUrl;
    public string downloadAppUrl;

    /// <summary>The device id unless the config names another source.</summary>
    public NameSource GetNameSource()
    {
        return string.IsNullOrEmpty(nameSource) ? NameSource.DeviceUniqueIdentifier : (NameSource)System.Enum.Parse(typeof(NameSource), nameSource);
    }
}
