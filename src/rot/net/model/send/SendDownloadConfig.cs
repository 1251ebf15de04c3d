/*
 * Sends a config's name as the UTF string "configName" under a command the caller picks from
 * CmdId.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // A request whose command the caller names: configName.
    public class SendDownloadConfig : BaseReq
    {
        public string configName;

        /// <summary>
        /// The command text is cmdId's member name, so the same payload can go with any CmdId
        /// member.
        /// </summary>
        public SendDownloadConfig(CmdId cmdId, string configName) : base(cmdId.ToString())
        {
            this.configName = configName;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutUtfString("configName", configName);
            return param;
        }
    }
}
