/*
 * Searches users by display name: the constructor fixes the command, and GetParams adds the name
 * as UTF text.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "SEARCH_USER": displayName.
    public class SendSearchUser : BaseReq
    {
        public string displayName;

        public SendSearchUser(string displayName) : base(CmdId.SEARCH_USER.ToString())
        {
            this.displayName = displayName;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            // The text goes as passed in, with no trimming or length limit applied here.
            param.PutUtfString("displayName", displayName);
            return param;
        }
    }
}
