/*
 * Sends the wanted name as the UTF string "newName" with CHANGE_DISPLAY_NAME. No length or
 * character check is made here.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "CHANGE_DISPLAY_NAME": newName.
    public class SendChangeDisplayName : BaseReq
    {
        public string newName;

        public SendChangeDisplayName(string newName) : base(CmdId.CHANGE_DISPLAY_NAME.ToString())
        {
            this.newName = newName;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutUtfString("newName", newName);
            return param;
        }
    }
}
