/*
 * A combine material grid item and its mediator. Clicking a hero item dispatches an add-material
 * request with the item's collect ID and a callback that marks the item selected and shows its
 * in-use sprite. The mediator subscribes each view to the injected add-material signal. When that
 * signal fires with another collect ID, a selected item clears its mark, so the selection moves to
 * the newest material. Equipment clicks do nothing.
 */
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using rot.main.inventoryOverlay;
using rot.main.lockFunction;
using rot.main.telvodexager;
using rot.main.views.collect;

public class CombineInventoryItemMediator : Mediator
{
    [Inject] public CombineInventoryItemView view { get; set; }
    [Inject] public AddCombineMaterialSignal addCombineMaterialSignal { get; set; }

    public override void OnRegister()
    {
        addCombineMaterialSignal.AddListener(view.RemoveCombineMaterial);
    }

    public override void OnRemove()
    {
        addCombineMaterialSignal.RemoveListener(view.RemoveCombineMaterial);
    }

    /// <summary>
    /// Destroying the object also unsubscribes, so the signal stops calling a destroyed view.
    /// </summary>
    void OnDestroy()
    {
        OnRemove();
    }
}

public class CombineInventoryItemView : BaseInventoryItemView
{
    private bool isSelected = false;

    public UILabel enchant;
    public UISprite bg_quality;
    public UISprite icon;
    public UISprite icon_support;
    public UISprite inUse;
    public UISprite icon_top;
    public UILabel lv;
    public UILabel name;
    public UISprite star;
    public UISprite sp_status;

    public InventoryItemLockedView wg_locked;

    protected override void Awake()
    {
        base.Awake();
        // Added at runtime so that drags starting on the item scroll the parent view.
        gameObject.AddComponent<UIDragScrollView>();
    }

    void OnEnable()
    {
        // Re-enabling resets the flag, but the in-use sprite keeps whatever state it had.
        isSelected = false;
    }

    protected override void OnShow(ICollectData collectData)
    {
        NGUITools.SetActive(enchant.gameObject, true);
        NGUITools.SetActive(bg_quality.gameObject, true);
        NGUITools.SetActive(icon.gameObject, true);
        NGUITools.SetActive(icon_support.gameObject, true);
        NGUITools.SetActive(lv.gameObject, true);
        NGUITools.SetActive(name.gameObject, true);
        NGUITools.SetActive(star.gameObject, true);
        // Data that is not hero data reaches ShowCard as null after the cast; the dungeon team ID
        // is passed through to the card display.
        InventoryTools.ShowCard(collectData as HeroCollectData, drataTo.Utils.Core.Service.Get<UserData>().dungeonTeamID, lv,
            name, enchant, icon, bg_quality, icon_support, inUse, icon_top, star, sp_status);
    }

    protected override void OnClickObj(UnityEngine.GameObject obj)
    {
        switch (apf)
        {
            case CollectType.HERO:
                CombineSelectMaterial();
                break;
            case CollectType.EQUIPMENT:
                break;
        }
    }

    protected Purpose GetTeamID()
    {
        return drataTo.Utils.Core.Service.Get<UserData>().dungeonTeamID;
    }

    private void CombineSelectMaterial()
    {
        // An item that is already selected does not dispatch again.
        if (!isSelected)
        {
            // The callback marks the item only if the handler of the request invokes it.
            EventDelegate callback = new EventDelegate(() =>
            {
                isSelected = true;
                NGUITools.SetActive(inUse.gameObject, true);
            }); // End EventDelegate
            drataTo.Utils.Core.Service.Get<SignalManager>().addCombineMaterialSignal.Dispatch(collectData.collectID, callback);
        }
    }

    public void RemoveCombineMaterial(int collectID, EventDelegate callback)
    {
        // The item's own ID is ignored, so announcing this same item keeps it selected.
        if (isSelected && collectData.collectID != collectID)
        {
            isSelected = false;
            NGUITools.SetActive(inUse.gameObject, false);
        }
    }

    protected override List<IOverlay> Overlay()
    {
        // Adds a lock overlay tied to this item's data.
        return new List<IOverlay>() {new LockItemOverlay(wg_locked, collectData)};
    }
}
