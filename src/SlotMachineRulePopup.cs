/*
 * Static rules popup: Show activates it, and both the close button and the Android back key (Close
 * mode) hide it.
 */
using UnityEngine;

public class SlotMachineRulePopup : BasePopup
{
    public GameObject btn_close;

    protected override void Awake()
    {
        base.Awake();

        UIEventListener.Get(btn_close).onClick += Close;
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.Close;
    }

    public void Show()
    {
        NGUITools.SetActive(gameObject, true);
    }

    private void Close(GameObject o)
    {
        Hide();
    }
}
