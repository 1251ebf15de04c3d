/*
 * Starts an arena PvP battle once the server accepts it. A PvP key is spent, the battle id is
 * stored, and the shared random generator is reseeded from the server's seed, so the battle's
 * random draws follow that seed. The opponent team is rebuilt from the opponent cached under the
 * start request. The player's attack team gets its name, avatar and level. Then the start callback
 * signal, an achievement metric and a tracking event are sent.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.parameter;
using rot.main.signals;
using rot.net;
using rot.net.analytics;
using rot.net.model.receive;
using rot.utils;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnPvpStartCommand : ExtensionResponseBaseCommand
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        public override void Execute()
        {
            RecPvpStart data = packageProcessing.processReceivedPackage<RecPvpStart>(obj);
            GameLog.Log("pvp start", data);
            Service.Get<UserData>().SubPvpKey();
            Service.Get<GameStaticData>().battleID = data.battleId;
            Tools.Random = new NFRandom(data.seed);

            string battleId = cacheServerRequestData.GetStartPvpRequest();
            // The lookup key is the value cached when the start request was sent, not the battle
            // id from this reply.
            ArenaOpponentData opponentData = Service.Get<ArenaCacheData>().GetArenaOpponentData(battleId);
            var opponents = new TeamWithFormationBuffTelvoDexager();
            // The team is filled from the cached opponent's heroes, occupied slots, skill order,
            // formation id and formation enhance level.
            opponents.ChangeTeam(opponentData.GetListHeroDatas(), opponentData.GetListSlotHaveHero(), opponentData.GetSKillOrders(),opponentData.GetFormationId(), opponentData.GetFormationEnhanceLv());

            TeamWithFormationBuffTelvoDexager playerTeam = Service.Get<MyArenaAttackTeamManager>();
            playerTeam.name = Service.Get<UserData>().name;
            playerTeam.avatar = Service.Get<UserData>().avatar;
            playerTeam.level = Service.Get<UserData>().GetLevel();

            opponents.name = opponentData.name;
            opponents.level = opponentData.level;
            opponents.avatar = opponentData.avatar;
            Service.Get<SignalManager>().startPvpRequestCallback.Dispatch(new StartPvPParameter(playerTeam, opponents, "PvPArena"));
            Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(8, 1));
            SendTracking();
        }

        private void SendTracking()
        {
            Service.Get<SignalManager>().sendTrackSignal.Dispatch(new TrackArenaStartBattle());
        }
    }
}
