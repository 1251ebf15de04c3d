/*
 * Popup showing the arena rules text: Show activates it and fills the rule label, the close button
 * hides it, and the Android back key closes it.
 */
using UnityEngine;
using rot.main.telvodexager;
using System.Diagnostics.CodeAnalysis;

public class ArenaRulePopup : BasePopup {

    public GameObject btn_close;
    public UILabel lb_highestrank;
    public UILabel lb_rule;

    protected override void Awake() {
        base.Awake();
        UIEventListener.Get(btn_close).onClick += Hide;
    }

    public void Show() {
        NGUITools.SetActive(gameObject, true);
        lb_rule.text = LocalizationText.PVP_RULE;
    }

    private void Hide(GameObject o) {
        Hide();
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack() {
        return global::MethodClickAndroidBack.Close;
    }
}
