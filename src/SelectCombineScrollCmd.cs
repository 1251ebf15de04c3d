/*
 * Passes the injected collect ID to the hero combine manager as the selected combine scroll.
 */
using rot.main.signals;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class SelectCombineScrollCmd : Command
{
    #region Inject
    [Inject]
    public int collectID { get; set; }
    #endregion
    public override void Execute()
    {
        Service.Get<HeroCombineManager>().SetCombineScroll(collectID);
    }
}
