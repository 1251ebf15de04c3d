using strange.extensions.command.impl;
using rot.main.telvodexager;
using drataTo.Utils.Core;
using Artemis;
using UnityEngine;

namespace rot.command
{
    /// <summary>
    /// Ends PvP scene setup: reports the scene change as finished, then dispatches the fade with
    /// false. The arena has no start camera, so the battle is ready here.
    /// </summary>
    public class FinishInitPvpSceneCmd : Command
    {
        public FinishInitPvpSceneCmd()
        {
        }

        public override void Execute()
        {
            Service.Get<SignalManager>().changeBattleSceneFinishSignal.Dispatch();
            Service.Get<SignalManager>().fadeSceneSignal.Dispatch(false);
            Service.Get<SignalManager>().onBattleReadySignal.Dispatch();
        }
    }
}
