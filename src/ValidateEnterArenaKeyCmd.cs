/*
 * Strange command that checks whether the player holds at least one second-arena key. If so, it
 * runs the injected onSuccess callback. If not, it dispatches a localized error popup and does not
 * run the callback.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class ValidateEnterArenaKeyCmd : strange.extensions.command.impl.Command
{
    [Inject]
    public EventDelegate onSuccess { get; set; }

    public override void Execute()
    {
        bool success = ValidateEnterCount();
        if (success)
        {
            onSuccess.Execute();
        }
    }

    bool ValidateEnterCount()
    {
        // A key count of zero or less fails the check.
        if (Service.Get<UserData>().GetSecondArenaKey() > 0)    
            return true;

        Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get("ARENA_NOT_ENOUGH_KEY"), LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT));

        return false;
    }
}
