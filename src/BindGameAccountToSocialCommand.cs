/*
 * Binds the game account to a social network login. Execute stores the parameter in the shared
 * request cache. It then builds a callback that maps the login type to a network and dispatches
 * the bind request with the stored access token. The callback runs after authentication when the
 * parameter's authentiace flag is set; otherwise it runs at once.
 */
using UnityEngine;
using rot.main.telvodexager;
using rot.main.login;
using rot.main.signals;
using rot.net;
using rot.net.model.send;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class BindGameAccountToSocialCommand : Command
{
    #region Inject
    [Inject]
    public BindGameAccountToSocialParameter parameter { get; set; }
    [Inject]
    public CacheServerRequestData cacheServerRequestData { get; set; }
    [Inject]
    public OnBindingSuccessSignal onBindingSuccessSignal { get; set; }
    #endregion
    #region Override Methods
    public override void Execute()
    {
        DLog.Log("Bind account");
        cacheServerRequestData.bindGameAccountToSocialParameter = parameter;
        EventDelegate eventDelegate = new EventDelegate(delegate()
        {
            // Facebook and Google map directly. Any other login type becomes AMAZON.
            SocialNetwork socialNetwork = parameter.type == LoginType.Facebook ? SocialNetwork.FACEBOOK : parameter.type == LoginType.Google ? SocialNetwork.GOOGLE : SocialNetwork.AMAZON;
            string deviceToken = Service.Get<LoginTelvoDexager>().accessToken;
            Service.Get<SignalManager>().sendBindSocialAccountSignal.Dispatch(new SendBindSocialAccount(deviceToken, socialNetwork.ToString()));
        });
        if (parameter.authentiace)
        {
            var userName = Service.Get<LoginTelvoDexager>().userName;
            var password = Service.Get<LoginTelvoDexager>().password;
            Service.Get<LoginTelvoDexager>().SendAuthenticate(parameter.type, eventDelegate, userName, password);
        }
        else
        {
            eventDelegate.Execute();
        }
    }
    #endregion
}
