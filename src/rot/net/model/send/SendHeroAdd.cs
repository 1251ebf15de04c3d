/*
 * The caller supplies the CmdId, so this one class can carry any command that takes these three
 * int parameters.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // A request whose command the caller names: collectedHeroId, positionToAdd, teamToAdd.
    public class SendHeroAdd : BaseReq
    {
        public int collectedHeroId;
        public int positionToAdd;
        public int teamToAdd;

        public SendHeroAdd(CmdId cmdId, int collectedHeroId, int positionToAdd, int teamToAdd) : base(cmdId.ToString())
        {
            this.collectedHeroId = collectedHeroId;
            this.positionToAdd = positionToAdd;
            this.teamToAdd = teamToAdd;
        }

        /// <summary>
        /// Adds the three ints to the base parameters in a fixed order. The key strings are
        /// literals, so renaming a field does not rename its key.
        /// </summary>
        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("collectedHeroId", collectedHeroId);
            param.PutInt("positionToAdd", positionToAdd);
            param.PutInt("teamToAdd", teamToAdd);
            return param;
        }
    }
}
