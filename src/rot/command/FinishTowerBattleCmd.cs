/*
 * Extends the common battle finish: after base.Execute runs, the tower end request is cached in
 * CacheServerRequestData, then its result, battle ID and elapsed frame count are sent through
 * sendTowerEndSignal.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net.model.send;

namespace rot.command
{
    public class FinishTowerBattleCmd : FinishBattleCmd
    {
        [Inject] public SendTowerEnd sendPack { get; set; }
        [Inject] public CacheServerRequestData cacheServer { get; set; }

        public override void Execute()
        {
            base.Execute();

            // cache server
            cacheServer.SetTowerEndRequest(sendPack);

            Service.Get<SignalManager>().sendTowerEndSignal.Dispatch(sendPack.result, sendPack.battleId, sendPack.elapsedFrames);
        }
    }
}
