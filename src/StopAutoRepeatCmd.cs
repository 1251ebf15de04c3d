/*
 * Stops auto-repeat in the manager, then dispatches the signal that hides the prepare-auto-play
 * popup.
 */
using rot.main.telvodexager;
using rot.main.autoRepeat;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class StopAutoRepeatCmd : Command
{
    #region Override Methods
    public override void Execute()
    {
        Service.Get<AutoRepeatManager>().StopAutoRepeat();
        Service.Get<SignalManager>().HidePrepareAutoPlayPopupSignalSignal.Dispatch();
    }
    #endregion
}
