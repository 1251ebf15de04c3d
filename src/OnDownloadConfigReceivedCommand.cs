// Hands a config the server sent to the config download, which puts it in use and asks for the next.
using drataTo.Utils.Core;
using rot.telvoDexager;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

public class OnDownloadConfigReceivedCommand : Command
{
    [Inject]
    public ISFSObject obj { get; set; }

    public override void Execute()
    {
        Service.Get<DownloadConfigManager>().OnDownloadConfig(obj.GetUtfString("configName"), obj.GetUtfString("content"));
    }
}
