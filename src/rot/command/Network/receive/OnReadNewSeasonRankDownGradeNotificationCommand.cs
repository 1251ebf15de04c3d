/*
 * Marks the new-season rank downgrade notice as read by storing the current season's id as the
 * season whose notice was read. The id is copied from the cached current season, not taken from
 * the packet. Arena data listeners are then told to update.
 */
using drataTo.Utils.Core;
using rot.main.signals;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnReadNewSeasonRankDownGradeNotificationCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public UpdateArenaDataSignal updateArenaDataSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] Read new season rank down grade notification", obj);
            Service.Get<UserData>().userSecondArenaData.readRankRulingNotificationOfSeason = Service.Get<UserData>().userSecondArenaData.currentSeason.id;
            updateArenaDataSignal.Dispatch();
        }
    }
}
