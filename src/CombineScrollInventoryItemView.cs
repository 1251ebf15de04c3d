/*
 * Combine scroll grid item: shows name, quantity, icon and quality background from
 * CombineScrollCollectData. A click selects that scroll by collect ID and closes the scroll popup.
 */
using UnityEngine;
using rot.main.telvodexager;

public class CombineScrollInventoryItemView : BaseInventoryItemView
{
    public UISprite bg_quality;
    public UISprite icon;
    public UILabel name;
    public UILabel quantity;
    public GameObject overLay;

    protected override void Awake()
    {
        base.Awake();
        // Lets drags that start on the item scroll the parent list.
        gameObject.AddComponent<UIDragScrollView>();
    }

    protected override void OnShow(ICollectData collectData)
    {
        base.OnShow(collectData);
        NGUITools.SetActive(bg_quality.gameObject, true);
        NGUITools.SetActive(icon.gameObject, true);
        NGUITools.SetActive(name.gameObject, true);
        NGUITools.SetActive(quantity.gameObject, true);
        // Data that is not CombineScrollCollectData reaches ShowCombineScroll as null.
        InventoryTools.ShowCombineScroll(collectData as CombineScrollCollectData, name, quantity, icon, bg_quality);
    }

    protected override void OnClickObj(UnityEngine.GameObject obj)
    {
        drataTo.Utils.Core.Service.Get<SignalManager>().selectCombineScrollSignal.Dispatch(collectData.collectID);
        drataTo.Utils.Core.Service.Get<SignalManager>().hideHeroCombineScrollPopupSignal.Dispatch();
    }
}
