// Asks the server for the config of the given name.
using rot.net;
using strange.extensions.command.impl;

public class SendDownloadConfigRequestCommand : Command
{
    [Inject]
    public string configName { get; set; }

    [Inject]
    public ROTConnector connector { get; set; }

    public override void Execute()
    {
        connector.SendDownloadRequest(configName);
    }
}
