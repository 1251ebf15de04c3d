// After the shared finish steps, reports the cave battle result to the server when a battle id exists.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;

namespace rot.command
{
    public class FinishCaveBattleCmd : FinishBattleCmd
    {
        [Inject]
        public bool result { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            base.Execute();
            string battleId = Service.Get<GameStaticData>().battleID;
            if (!string.IsNullOrEmpty(battleId))
            {
                int elapsedFrames = Service.Get<GameModeData>().RuleSystem.GetElapsedFrames(isTurnBase: false);
                connector.SendMineEndAttackRequest(battleId, result, elapsedFrames);
            }
        }
    }
}
