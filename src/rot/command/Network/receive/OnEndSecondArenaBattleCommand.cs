// The server counted the second-arena battle: the log, rank and points are kept, the session is
// over, and the result screen gets the reply and shows, as the first arena's end does.
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net.model.receive;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnEndSecondArenaBattleCommand : ExtensionResponseBaseCommand
    {
        [Inject]
        public SetupSecondArenaResultSignal setupSecondArenaResultSignal { get; set; }

        public override void Execute()
        {
            RecSecondArenaEnd data = packageProcessing.processReceivedPackage<RecSecondArenaEnd>(param);
            UserSecondArenaData arena = Service.Get<UserData>().userSecondArenaData;
            arena.AddBattleLog(data.battleLog);
            arena.leaderBoardRank = arena.leaderBoardRank ?? new LeaderBoardRank();
            arena.leaderBoardRank.rank = data.currentRank;
            arena.leaderBoardRank.arenaPoint.point = data.currentArenaPoint;
            Service.Get<GameStaticData>().sessionId = null;
            setupSecondArenaResultSignal.Dispatch(data);
            Service.Get<SignalManager>().finishBattleSignal.Dispatch(data.battleLog.win ? 1 : 0, 0f);
            Service.Get<SignalManager>().popupResultSignal.Dispatch();
            if (Service.Get<Artemis.EntityWorld>() != null)
            {
                Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
            }
        }
    }
}
