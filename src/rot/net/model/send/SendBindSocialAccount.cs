/*
 * Sends a sign-in token and the network's name as two UTF strings under BIND_SOCIAL_ACCOUNT. The
 * command text is the CmdId member's name.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // Binding the account to a social network: token, socialNetwork.
    public class SendBindSocialAccount : BaseReq
    {
        public string token;
        /// <summary>
        /// The network is plain text and is passed through exactly as given, with no mapping to an
        /// enum and no check.
        /// </summary>
        public string socialNetwork;

        public SendBindSocialAccount(string token, string socialNetwork) : base(CmdId.BIND_SOCIAL_ACCOUNT.ToString())
        {
            this.token = token;
            this.socialNetwork = socialNetwork;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutUtfString("token", token);
            param.PutUtfString("socialNetwork", socialNetwork);
            return param;
        }
    }
}
