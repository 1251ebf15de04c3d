/*
 * Unpacks a SendHeroSwitchObject into three int parameters when GetParams runs. The caller picks
 * the CmdId.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // A request to swap two slots of a team: teamToSwitch, sourcePos, destinationPos.
    public class SendHeroSwitch : BaseReq
    {
        public SendHeroSwitchObject heroSwitch;

        public SendHeroSwitch(CmdId cmdId, SendHeroSwitchObject heroSwitch) : base(cmdId.ToString())
        {
            this.heroSwitch = heroSwitch;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            // heroSwitch is first read here, so a null one fails on this call. The team goes out
            // as its enum's int value.
            param.PutInt("teamToSwitch", (int)heroSwitch.teamToSwitch);
            param.PutInt("sourcePos", heroSwitch.sourcePos);
            param.PutInt("destinationPos", heroSwitch.destinationPos);
            return param;
        }
    }
}
