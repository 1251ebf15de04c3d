/*
 * Wraps a SendHeroDismissObject and unpacks its hero id and team into flat int parameters when
 * GetParams runs.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // A request to take a hero out of a team: collectedHeroId, teamToDismiss.
    public class SendHeroDismiss : BaseReq
    {
        public SendHeroDismissObject dismiss;

        public SendHeroDismiss(CmdId cmdId, SendHeroDismissObject dismiss) : base(cmdId.ToString())
        {
            this.dismiss = dismiss;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            // A null dismiss fails only here, not in the constructor. The team is sent as its
            // enum's int value.
            param.PutInt("collectedHeroId", dismiss.collectedHeroId);
            param.PutInt("teamToDismiss", (int)dismiss.teamToDismiss);
            return param;
        }
    }
}
