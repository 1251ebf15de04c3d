using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;

namespace rot.command
{
    /// <summary>
    /// After the shared finish steps, sends the result to the server only when a session id exists.
    /// </summary>
    public class FinishPvpBattleCmd : FinishBattleCmd
    {
        [Inject]
        public bool result { get; set; }

        public override void Execute()
        {
            base.Execute();

            // With no session id, nothing is sent to the server.
            if (string.IsNullOrEmpty(Service.Get<GameStaticData>().sessionId) == false)
            {
                Service.Get<SignalManager>().sendEndSecondArenaBattleSignal.Dispatch(
                    Service.Get<GameStaticData>().sessionId,
                    result
                );
            }
        }

    }
}
