using rot.PublisherMaster;
using UnityEngine;

// What a build is: its version (sent with the login), its publisher, which server list it uses,
// and whether it measures the ping (every pingInterval seconds, averaging pingQueueSize values).
public class BuildConfigTool : MonoBehaviour
{
    public string bundleVersion = "1.0.0";
    public PublisherEnum publisherEnum;
    public ServerListSource serverListSource;
    public bool enablePingTime;
    public int pingInterval = 4;
    public int pingQueueSize = 10;
}
