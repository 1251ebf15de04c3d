/*
 * A one-button message popup. Show sets the content and button text and stores a callback. Tapping
 * the button or pressing Android back both hide the popup and run that callback.
 */
using UnityEngine;

public class GuildActionLogPopup : BasePopup
{
    public UILabel lb_content;
    public UILabel lb_button;
    public GameObject btn;

    EventDelegate onClick;

    protected override void Awake()
    {
        base.Awake();
        UIEventListener.Get(btn).onClick += ClickBtn;
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.Close;
    }

    protected override void OnAndroidBack()
    {
        // Back is routed through ClickBtn so the stored callback runs just as it does on a tap.
        ClickBtn(null);
    }

    public void Show(string content, string buttonText, EventDelegate onClick)
    {
        NGUITools.SetActiveSelf(gameObject, true);
        this.onClick = onClick;
        lb_content.text = content;
        // Button text is converted to all upper case before display.
        lb_button.text = Utils.ShowText(LabelType.ALL_UPPER, buttonText);
    }

    private void ClickBtn(GameObject o)
    {
        Hide();
        onClick.Execute();
    }
}
