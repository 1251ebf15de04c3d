/*
 * Checks whether adding an amount of clover would exceed the configured maximum. If it would, a
 * confirm popup shows a warning along with the caller's failure and success callbacks. Otherwise
 * the success callback runs directly.
 */
using rot.main.telvodexager;
using rot.main.signals;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class CheckCloverReachLimitCmd : Command
{
    #region Inject
    [Inject]
    public CheckCLoverReachLimitParameter parameter { get; set; }
    #endregion
    #region Override Methods
    public override void Execute()
    {
        int valueAfterAdding = Service.Get<UserData>().clover;
        int maxClover = Service.Get<ConfigManager>().GetConstantConfig().maxClover;
        // The test is strictly greater than. With 90 clover, a max of 100 and 10 added, the sum
        // equals the max, so no warning appears.
        bool isMax = valueAfterAdding + parameter.valuePlus > maxClover;
        if(isMax)
        {
            Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(string.Empty, LocalizationText.MAX_CLOVER_WARNING, parameter.failureCB, parameter.successCB, null, null));
        }
        else
        {
            parameter.successCB.Execute();
        }
    }
    #endregion
}


/// <summary>
/// Bundles the amount to add with the two callbacks the check chooses between.
/// </summary>
public class CheckCLoverReachLimitParameter
{
    public int valuePlus;
    public EventDelegate successCB;
    public EventDelegate failureCB;
    public CheckCLoverReachLimitParameter(int valuePlus, EventDelegate successCB, EventDelegate failureCB)
    {
        this.valuePlus = valuePlus;
        this.successCB = successCB;
        this.failureCB = failureCB;
    }
}
