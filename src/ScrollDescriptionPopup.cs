/*
 * Shows a scroll's name, icon and description for a given id and remembers that id. "Where to get"
 * hides this popup and dispatches the scroll place signal with the same id, so the next popup
 * opens for the scroll just described.
 */
using UnityEngine;

using drataTo.Utils.Core;

using rot.main.telvodexager;

public class ScrollDescriptionPopup : BasePopup
{
    public UILabel lb_name;
    public UILabel lb_desc;
    public UISprite sp_quality;
    public UISprite sp_icon;
    public GameObject btn_close;
    public GameObject btn_whereToGet;

    private int scrollId;

    protected override void Awake()
    {
        base.Awake();
        UIEventListener.Get(btn_close).onClick += Hide;
        UIEventListener.Get(btn_whereToGet).onClick += WhereToGet;
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.Close;
    }

    public void Show(int scrollId)
    {
        NGUITools.SetActiveSelf(gameObject, true);
        this.scrollId = scrollId;

        // show Info
        lb_name.text = Utils.GetScrollFullName(scrollId);
        sp_icon.spriteName = Utils.GetScrollIcon(scrollId, sp_icon);

        // show description
        lb_desc.text = Utils.GetScrollDescription(scrollId);
    }

    private void WhereToGet(GameObject o)
    {
        Hide();
        Service.Get<SignalManager>().showScrollPlacePopupSignal.Dispatch(scrollId);
    }
}
