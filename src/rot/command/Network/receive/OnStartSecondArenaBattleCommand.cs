// The second-arena battle may start: a key is spent, its session id is kept for the end request, the
// random generator takes the server's seed, the opponent ("opponent", with its arena points) is kept for
// the result, and both teams go to the arena battle as the first arena's start does.
using drataTo.Utils.Core;
using LitJson;
using rot.main.parameter;
using rot.main.telvodexager;
using rot.net.model.receive;
using rot.utils;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnStartSecondArenaBattleCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            Service.Get<UserData>().AddKeys(UserData.KeyCode.SecondArena, -1);
            Service.Get<GameStaticData>().sessionId = obj.GetUtfString("sessionId");
            Tools.Random = new NFRandom(obj.GetInt("seed"));

            ISFSObject opponentObj = obj.GetSFSObject("opponent");
            OpponentData data = JsonMapper.ToObject<OpponentData>(opponentObj.ToJson());
            ArenaOpponentData opponentData = new ArenaOpponentData(data.id, data.fullName, data.avatar, data.level, data.rank, data.heroes, data.formation);
            opponentData.secondArenaPoint = opponentObj.GetInt("secondArenaPoint");
            Service.Get<ArenaCacheData>().secondArenaOpponentData = opponentData;

            var opponents = new TeamWithFormationBuffTelvoDexager();
            opponents.ChangeTeam(opponentData.GetListHeroDatas(), opponentData.GetListSlotHaveHero(), opponentData.GetSKillOrders(), opponentData.GetFormationId(), opponentData.GetFormationEnhanceLv());
            opponents.name = opponentData.name;
            opponents.level = opponentData.level;
            opponents.avatar = opponentData.avatar;

            TeamWithFormationBuffTelvoDexager playerTeam = Service.Get<MyArenaAttackTeamManager>();
            playerTeam.name = Service.Get<UserData>().name;
            playerTeam.avatar = Service.Get<UserData>().avatar;
            playerTeam.level = Service.Get<UserData>().GetLevel();
            Service.Get<SignalManager>().startPvpRequestCallback.Dispatch(new StartPvPParameter(playerTeam, opponents, "PvPArena"));
        }
    }
}
