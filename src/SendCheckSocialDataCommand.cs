/*
 * Starts reading the social-network account data of the current login. The caller's callback is
 * stored in the request cache. The connector is then asked for the out-of-game social user data,
 * using the stored credentials, the access token and the network that matches the login type.
 */
using rot.net;
using rot.net.model.send;
using rot.main.telvodexager;
using rot.main.login;
using rot.net.model.receive;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class SendCheckSocialDataCommand : Command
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
        // This initial value is always replaced by the switch below.
        rot.net.SocialNetwork socialTicket = SocialNetwork.Facebook;
        switch (loginTelvoDexager.LoginType)
        {
            case LoginType.Facebook:
                socialTicket = SocialNetwork.Facebook;
                break;
            case LoginType.Google:
                socialTicket = SocialNetwork.Google;
                break;
            // Any login type other than Facebook or Google is sent as YoYo.
            default:
                socialTicket = SocialNetwork.YoYo;
                break;
        }

        this.connector.ReadSocialUserDataOutGame(loginTelvoDexager.userName, loginTelvoDexager.password, socialTicket, loginTelvoDexager.accessToken);
    }
}
