/*
 * Handles the random coupon sampling reply by only logging the raw packet; no game state changes.
 */
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnRandomCouponSamplingCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] random coupon sampling", obj);
        }
    }
}
