// The server counted the crusade battle: the crusade result panel shows the reply's result ("result",
// as the arena's end reply names it), and the battle is left, as the arena's end does.
using drataTo.Utils.Core;
using rot.main.telvodexager;

namespace rot.command.Network.receive
{
    public class OnEndCrusadeCommand : ExtensionResponseBaseCommand
    {
        public override void Execute()
        {
            Service.Get<SignalManager>().finishBattleSignal.Dispatch(param.GetBool("result") ? 1 : 0, 0f);
            Service.Get<SignalManager>().popupResultSignal.Dispatch();
            if (Service.Get<Artemis.EntityWorld>() != null)
            {
                Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
            }
        }
    }
}
