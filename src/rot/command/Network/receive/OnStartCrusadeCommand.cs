// The crusade node's battle may start: its battle id is kept for the end request, the random
// generator takes the server's seed, the node's team ("opponent", an arena opponent) faces the
// player's crusade team, and the crusade battle's scene loads, as the arena's start does.
using drataTo.Utils.Core;
using LitJson;
using rot.main.parameter;
using rot.main.telvodexager;
using rot.net.model.receive;
using rot.utils;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnStartCrusadeCommand : ExtensionResponseBaseCommand
    {
        public override void Execute()
        {
            RecPvpStart data = packageProcessing.processReceivedPackage<RecPvpStart>(param);
            Service.Get<GameStaticData>().battleID = data.battleId;
            Tools.Random = new NFRandom(data.seed);

            OpponentData node = JsonMapper.ToObject<OpponentData>(param.GetSFSObject("opponent").ToJson());
            ArenaOpponentData opponentData = new ArenaOpponentData(node.id, node.fullName, node.avatar, node.level, node.rank, node.heroes, node.formation);
            var opponents = new TeamWithFormationBuffTelvoDexager();
            opponents.ChangeTeam(opponentData.GetListHeroDatas(), opponentData.GetListSlotHaveHero(), opponentData.GetSKillOrders(), opponentData.GetFormationId(), opponentData.GetFormationEnhanceLv());
            opponents.name = opponentData.name;
            opponents.level = opponentData.level;
            opponents.avatar = opponentData.avatar;

            TeamWithFormationBuffTelvoDexager playerTeam = Service.Get<UserTeam>().GenerateTeamWithFormationBuff(Purpose.CRUSADE);
            playerTeam.name = Service.Get<UserData>().name;
            playerTeam.avatar = Service.Get<UserData>().avatar;
            playerTeam.level = Service.Get<UserData>().GetLevel();
            Service.Get<GameStaticData>().startPvPParameter = new StartPvPParameter(playerTeam, opponents, CrusadeMapTools.CRUSADE_BATTLE_SCENE);
            Service.Get<SignalManager>().goToNodeSignal.Dispatch(CrusadeMapTools.CRUSADE_BATTLE_SCENE);
        }
    }
}
