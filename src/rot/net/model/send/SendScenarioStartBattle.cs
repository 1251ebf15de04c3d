/*
 * Starts a battle under a caller-chosen command: the constructor stores the scenario, the selected
 * friend's id and the team, and GetParams adds all three to the base parameters.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // A request whose command the caller names: scenarioId, selectedFriendId, selectedTeamId.
    public class SendScenarioStartBattle : BaseReq
    {
        public int scenarioId;
        public string selectedFriendId;
        public int selectedTeamId;

        public SendScenarioStartBattle(CmdId cmdId, int scenarioId, string selectedFriendId, int selectedTeamId) : base(cmdId.ToString())
        {
            this.scenarioId = scenarioId;
            this.selectedFriendId = selectedFriendId;
            this.selectedTeamId = selectedTeamId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("scenarioId", scenarioId);
            // The friend id is a string and goes in as UTF text, between the two ints.
            param.PutUtfString("selectedFriendId", selectedFriendId);
            param.PutInt("selectedTeamId", selectedTeamId);
            return param;
        }
    }
}
