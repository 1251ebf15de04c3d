/*
 * Sets the equipment screen's target hero to the injected collect ID and only then dispatches the
 * change signal, so listeners see the new target.
 */
using rot.main.signals;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class ChangeEquipmentSelectHeroCmd : Command
{
    #region Inject
    [Inject]
    public int heroCollectID { get; set; }
    [Inject]
    public OnChangeEquipmentSelectHeroSignal OnChangeEquipmentSelectHeroSignal { get; set; }
    #endregion

    #region Override Methods
    public override void Execute()
    {
        Service.Get<EquipmentTelvoDexager>().SetTargetHero(heroCollectID);
        OnChangeEquipmentSelectHeroSignal.Dispatch();
    }
    #endregion
}
