/*
 * Shows a gift-code error message and hides itself 2.5 seconds after Show resets the timer, or
 * earlier through the close button.
 */
using UnityEngine;

public class GiftCodeErrorPopup : BasePopup {
    public UILabel lb_text;
    public GameObject closeBtn;

    private const float EXIST_DURATION = 2.5f;

    private float duration;

    protected override void Awake() {
        base.Awake();
        UIEventListener.Get(closeBtn).onClick += Close;
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack() {
        return global::MethodClickAndroidBack.Close;
    }

    public void Show(string text) {
        NGUITools.SetActive(gameObject, true);
        lb_text.text = text;
        duration = 0;
    }

    void Close(GameObject o) {
        Hide();
    }

    void Update() {
        duration += Time.deltaTime;
        if (duration > EXIST_DURATION) {
            Hide();
        }
           
    }
}
