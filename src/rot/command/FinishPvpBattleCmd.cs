using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;

namespace rot.command
{
    /// <summary>
    /// After the shared finish steps, sends the result to the server: a second-arena battle by its
    /// session id, a first-arena one by its battle id.
    /// </summary>
    public class FinishPvpBattleCmd : FinishBattleCmd
    {
        [Inject]
        public bool result { get; set; }

        [Inject]
        public SendPvpEndSignal sendPvpEndSignal { get; set; }

        public override void Execute()
        {
            base.Execute();

            if (string.IsNullOrEmpty(Service.Get<GameStaticData>().sessionId) == false)
            {
                Service.Get<SignalManager>().sendEndSecondArenaBattleSignal.Dispatch(
                    Service.Get<GameStaticData>().sessionId,
                    result
                );
            }
            else if (string.IsNullOrEmpty(Service.Get<GameStaticData>().battleID) == false)
            {
                sendPvpEndSignal.Dispatch(result, Service.Get<GameStaticData>().battleID, Service.Get<GameModeData>().RuleSystem.GetElapsedFrames(isTurnBase: false));
            }
        }

    }
}
