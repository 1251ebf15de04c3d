using strange.extensions.mediation.impl;

using rot.main.view;
using rot.main.signals;

public class EquipmentInfoPopupMediator : Mediator
{
    [Inject]
    public EquipmentInfoPopup view { get; set; }

    [Inject]
    public HideEquipmentInfoPopupSignal hideSignal { get; set; }

    [Inject]
    public SendEquipmentSellSignal sendEquipmentSellSignal { get; set; }

    // Adds listeners to the signals when the view is enabled.
    public override void OnRegister()
    {
        hideSignal.AddListener(Hide);
    }

    // Removes listeners from the signals when the view is disabled.
    public override void OnRemove()
    {
        hideSignal.RemoveListener(Hide);
    }

    /// <summary>
    /// This unhooks the listener again when the object is destroyed.
    /// </summary>
    void OnDestroy()
    {
        OnRemove();
    }


    private void Hide()
    {
        view.Hide();
    }

}
