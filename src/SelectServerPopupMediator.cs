/*
 * Hides the injected select-server popup's GameObject whenever HideSelectServerPopupSignal fires.
 * The listener is added in OnRegister and removed in OnRemove, which OnDestroy also calls.
 */
using strange.extensions.mediation.impl;

using rot.main.signals;

public class SelectServerPopupMediator : Mediator
{
    [Inject]
    public SelectServerPopup view { get; set; }

    [Inject]
    public HideSelectServerPopupSignal hideSelectServerPopupSignal { get; set; }

    public override void OnRegister()
    {
        hideSelectServerPopupSignal.AddListener(Hide);
    }

    public override void OnRemove()
    {
        hideSelectServerPopupSignal.RemoveListener(Hide);
    }

    void OnDestroy()
    {
        OnRemove();
    }

    void Hide()
    {
        NGUITools.SetActive(gameObject, false);
    }
}
