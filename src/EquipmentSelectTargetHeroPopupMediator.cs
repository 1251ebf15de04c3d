/*
 * Mediator that redraws the target-hero popup when the selected hero changes. It listens only
 * while registered and skips redraws while the popup object is inactive; OnDestroy also removes
 * the listener.
 */
using strange.extensions.mediation.impl;

using rot.main.signals;

public class EquipmentSelectTargetHeroPopupMediator : Mediator
{
    [Inject]
    public EquipmentSelectTargetHeroPopup view{ get; set; }

    [Inject]
    public OnChangeEquipmentSelectHeroSignal onChangeEquipmentSelectHeroSignal{ get; set; }

    public override void OnRegister()
    {
        onChangeEquipmentSelectHeroSignal.AddListener(UpdateData);
    }

    public override void OnRemove()
    {
        onChangeEquipmentSelectHeroSignal.RemoveListener(UpdateData);
    }

    void OnDestroy()
    {
        OnRemove();
    }

    void UpdateData()
    {
        // An inactive popup needs no redraw here, because Show calls UpdateData when the popup
        // next opens.
        if (NGUITools.GetActive(gameObject))
        {
            view.UpdateData();
        }
    }
}
