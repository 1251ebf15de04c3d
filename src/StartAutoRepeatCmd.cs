/*
 * Starts auto-repeat through the shared auto-repeat manager. It takes no injected values.
 */
using drataTo.Utils.Core;
using rot.main.autoRepeat;
using strange.extensions.command.impl;

public class StartAutoRepeatCmd : Command
{
    #region Override Methods
    public override void Execute()
    {
        Service.Get<AutoRepeatManager>().StartAutoRepeat();
    }
    #endregion
}
