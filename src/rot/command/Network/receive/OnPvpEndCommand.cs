/*
 * Finishes an arena PvP battle from the server's result. The reply is parsed into RecPvpEnd, and a
 * battle record is built from it and from the opponent cached under the start request. The
 * player's rank and win or loss count are updated. Then the result screen is set up, battle-finish
 * and result-popup signals fire, and the battle scene is exited when an entity world is
 * registered.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.telvoDexager;
using rot.main.telvodexager;
using rot.main.signals;
using rot.net;
using rot.net.model.receive;
using rot.utils;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;
using rot.config;

namespace rot.command.Network.receive
{
    public class OnPvpEndCommand : ExtensionResponseBaseCommand
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        [Inject]
        public SetupPvPResultSignal dataSignal { get; set; }

        public override void Execute()
        {
            SoundManager.Get().fadeOutMusic(4.0f);

            RecPvpEnd data = packageProcessing.processReceivedPackage<RecPvpEnd>(obj);
            ArenaCacheData cache = Service.Get<ArenaCacheData>();
            // The opponent is found through the key cached when the battle was started; it
            // supplies the record's opponent id.
            var opponentData = cache.GetArenaOpponentData(cacheServerRequestData.GetStartPvpRequest());

            ArenaRecordData record = new ArenaRecordData();
            Service.Get<UserData>().pvpData.currentRank = data.currentRank;
            record.result = data.result;
            // Rank change is current minus previous; for example, moving from 120 to 95 gives -25.
            record.changeRank = data.currentRank - data.previousRank;
            record.opponentAvatarUrl = data.opponentAvatar;
            record.opponentName = data.opponentName;
            record.opponentId = opponentData.id;
            record.opponentLevel = data.opponentLevel;
            record.battleEndTime = Utils.GetCurrentTimeUTC().ToString();
            Service.Get<ArenaCacheData>().AddRecordData(record);
            if (data.result)
            {
                Service.Get<UserData>().pvpData.winCount++;
                SoundManager.Get().PlaySfx(UISfx.ARENA_WIN_RESULT);
            }
            else
            {
                Service.Get<UserData>().pvpData.loseCount++;
                SoundManager.Get().PlaySfx(UISfx.ARENA_LOSE);
            }

            dataSignal.Dispatch(data);
            // The first argument is 1 for a win and 0 for a loss.
            Service.Get<SignalManager>().finishBattleSignal.Dispatch(data.result ? 1 : 0, 0f);
            Service.Get<SignalManager>().popupResultSignal.Dispatch();
            // Exit is requested only when an Artemis EntityWorld is registered with Service.
            if (Service.Get<Artemis.EntityWorld>() != null)
            {
                Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
            }
        }
    }
}
