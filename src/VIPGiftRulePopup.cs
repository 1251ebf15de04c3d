/*
 * A rule popup that wires btn_close in Awake and builds its requirement table there: two header
 * rows with the level and requirement titles, then one row per configured VIP level showing the
 * level number and its formatted required points. Because the rows are built only once in Awake,
 * Show just activates the popup.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.config;
using rot.main.view;

public class VIPGiftRulePopup : BasePopup {
    public GameObject btn_close;
    public UITable containerRequirement;
    
    protected override void Awake() {
        base.Awake();

        UIEventListener.Get(btn_close).onClick += Close;
        InitVPRequire();
    }
    
    protected override MethodClickAndroidBack MethodClickAndroidBack() {
        return global::MethodClickAndroidBack.Close;
    }

    public void Show() {
        NGUITools.SetActive(gameObject, true);
    }

    void InitVPRequire() {
        VipLevelInfo[] vipLevels = Service.Get<ConfigManager>().GetSecondVipConfig().GetAllLevels();

        for(int i = 0; i < 2; i++) {
            VipRuleModeHeader header = NGUITools.AddChild(containerRequirement.gameObject, Resources.Load("GUIPrefabs/VIP/VipRuleVPHeader") as GameObject).GetComponent<VipRuleModeHeader>();
            header.Show(LocalizationText.VIP_LEVEL_TITLE, LocalizationText.VIP_REQUIREMENT_TITLE);
        }

        for(int i = 0; i < vipLevels.Length; i++) {
            // Each row is a new instance of the item prefab, read through the VipRuleModeHeader
            // component to set its two labels.
            VipRuleModeHeader item = NGUITools.AddChild(containerRequirement.gameObject, Resources.Load("GUIPrefabs/VIP/VipRuleVPItem") as GameObject).GetComponent<VipRuleModeHeader>();
            item.Show(vipLevels[i].level.ToString(), Utils.NumberFormat(vipLevels[i].requiredPoint));
        }

    }

    void Close(GameObject o) {
        Hide();
    }
}
