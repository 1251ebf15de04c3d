/*
 * Starts a tower battle: the constructor fixes the command, and GetParams adds the tower and floor
 * ints under the keys "tower" and "floor".
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "TOWER_START_BATTLE": the tower and the floor.
    public class SendTowerStart : BaseReq
    {
        public int tower;
        public int floor;

        public SendTowerStart(int tower, int floor) : base(CmdId.TOWER_START_BATTLE.ToString())
        {
            this.tower = tower;
            this.floor = floor;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("tower", tower);
            // Floor follows tower in the object; neither value is range-checked here.
            param.PutInt("floor", floor);
            return param;
        }
    }
}
