// The server bound the account to the social network asked for: the binding's caller goes on and the binding views refresh.
using rot.main.signals;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnBindSocialAccountCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        [Inject]
        public OnBindingSuccessSignal onBindingSuccessSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.BIND_SOCIAL_ACCOUNT.ToString(), obj);
            BindGameAccountToSocialParameter parameter = cacheServerRequestData.bindGameAccountToSocialParameter;
            if (parameter != null && parameter.callback != null)
            {
                parameter.callback();
            }
            onBindingSuccessSignal.Dispatch();
        }
    }
}
