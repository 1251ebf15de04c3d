// Covers the screen so that taps reach nothing behind it, until HideBlockInputPopupSignal lifts it.
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class BlockInputPopup : BasePopup
{
    private EventDelegate onHide;

    protected override void Awake()
    {
        base.Awake();
        Service.Get<SignalManager>().hideBlockInputPopupSignal.AddListener(Hide);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        Service.Get<SignalManager>().hideBlockInputPopupSignal.RemoveListener(Hide);
    }

    // The delegate runs once the block is lifted.
    public void Show(EventDelegate onHide)
    {
        this.onHide = onHide;
        NGUITools.SetActive(gameObject, true);
    }

    public override void Hide()
    {
        base.Hide();
        if (onHide != null)
        {
            EventDelegate done = onHide;
            onHide = null;
            done.Execute();
        }
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.None;
    }
}
