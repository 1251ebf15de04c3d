/*
 * Carries a candidate guild name. GetParams appends it as a UTF string under "name" to the
 * parameter object BaseReq produces, and nothing here trims or checks it.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "GUILD_NAME_CHECK": name.
    public class SendGuildNameCheck : BaseReq
    {
        public string name;

        public SendGuildNameCheck(string name) : base(CmdId.GUILD_NAME_CHECK.ToString())
        {
            this.name = name;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutUtfString("name", name);
            return param;
        }
    }
}
