/*
 * Reads the guest game account data before login: the caller's callback goes into the shared
 * request cache slot, and the connector is asked for the guest user data with the stored user name
 * and password.
 */
using rot.net;
using rot.net.model.send;
using rot.main.telvodexager;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class SendCheckUserIdCommand : Command
{
    [Inject]
    public CacheServerRequestData cacheServerRequestData { get; set; }

    [Inject]
    public System.Action<PromptData[]> callback { get; set; }

    [Inject]
    public ROTConnector connector { get; set; }

    public override void Execute()
    {
        this.cacheServerRequestData.checkUserDataCallBack = callback;
        LoginTelvoDexager loginTelvoDexager = Service.Get<LoginTelvoDexager>();
        this.connector.ReadGuestUserDataOutGame(loginTelvoDexager.userName, loginTelvoDexager.password);
    }
}
