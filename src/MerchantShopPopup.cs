/*
 * Shows the merchant shop popup, with one MerchantRowView per merchant item whose availability
 * code starts with 'E'. Awake adds the shared resources panel with an exit action, subscribes to
 * MERCHANT_CHANGE updates on UserData, reads the shop config, collects the row views already under
 * the grid and loads the background. Show stores the exit delegate, rebuilds the filtered item
 * list and passes it to PreparingActiveRows, which makes the row count match the list. A
 * MERCHANT_CHANGE event reapplies the VIP-based merchant data, runs Show again with the stored
 * delegate, then re-shows each item's row through UpdateData. Hide deactivates the popup and runs
 * the stored exit delegate.
 */
using System;
using System.Collections.Generic;
using rot.config;
using drataTo.Utils.Core;
using UnityEngine;
using rot.main.view;

public class MerchantShopPopup : BasePopup, Observer<UserData>
{
    public UITexture bg;

    public UIGrid grid;

    private ShopConfig config;

    /// <summary>
    /// Filtered items in display order; a row's rowIndex is its position in this list.
    /// </summary>
    private List<MerchantInfos> merchantInfoses = new List<MerchantInfos>();

    /// <summary>
    /// Re-read from the grid after PreparingActiveRows adds rows, so it also covers cloned prefabs.
    /// </summary>
    private MerchantRowView[] rowViews;

    /// <summary>
    /// Set by Show and run by Hide, so Show must be called before the popup can close.
    /// </summary>
    private EventDelegate exitDelegate;

    protected override void Awake()
    {
        base.Awake();
        EventDelegate exitDelegate = new EventDelegate(() => {Hide(null);});
        Service.Get<rot.main.telvodexager.SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(new InstantiateUserResourcesPanelParameter(gameObject,
            new[]
            {UpdateType.DUNGEON_KEY, UpdateType.GOLD, UpdateType.GEM, UpdateType.CLOVER},
            Localization.Get("SHOP_MERCHANT"), exitDelegate, UserResourcesLeftCornerType.None));
        // Only MERCHANT_CHANGE events reach UpdateObserver.
        Service.Get<UserData>().AddObserver(this, (int) UpdateEventType.MERCHANT_CHANGE);
        config = Service.Get<ConfigManager>().GetShopConfig();

        this.rowViews = this.grid.gameObject.GetComponentsInChildren<MerchantRowView>(true);
        
        // init background
        RotTextureTools.OnGetTextureSuccess bg = texture => { this.bg.mainTexture = texture; };
        Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_HERO_AND_ITEM, bg, null);
    }

    // OnDisable stops observing, so a popup shown again observes again.
    protected override void onEnable()
    {
        Service.Get<UserData>().AddObserver(this, (int) UpdateEventType.MERCHANT_CHANGE);
    }

    protected override void OnDisable()
    {
        Service.Get<UserData>().RemoveObserver(this);
        base.OnDisable();
    }

    protected override void OnDestroy()
    {
        Service.Get<UserData>().RemoveObserver(this);
        base.OnDestroy();
    }

    public void UpdateObserver(UserData userData, int type)
    {
        if (type == (int) UpdateEventType.MERCHANT_CHANGE)
        {
            DLog.Log("_111122222 Update data from merchant shop popup");
            Service.Get<ShopGeneralData>().UpdateMerchantShopBaseOnVipLevel();
            // Re-running Show rebuilds the filtered list and the rows from the refreshed data
            // before each item is updated below.
            this.Show(this.exitDelegate);

            Dictionary<string, MerchantInfos> items = Service.Get<ConfigManager>().GetShopConfig().merchantData;
            foreach (MerchantInfos infos in items.Values)
            {
                this.UpdateData(infos.itemId);
            }
        }
    }

    public void Show(EventDelegate exitDelegate)
    {
        this.exitDelegate = exitDelegate;
        merchantInfoses = new List<MerchantInfos>();
        ShopMerchantConfig config = Service.Get<ConfigManager>().GetShopMerchantConfig();
        Dictionary<string, MerchantInfos> items = Service.Get<ConfigManager>().GetShopConfig().merchantData;
        foreach (MerchantInfos infos in items.Values)
        {
            // An item is kept only if its merchant product's availability string begins with 'E'.
            // For example, "E1" is shown and "D1" is skipped.
            if (config.merchantProducts[infos.itemId.ToString()].availability[0] == 'E')
            {
                merchantInfoses.Add(infos);
            }
        }
        NGUITools.SetActive(gameObject, true);
        this.PreparingActiveRows(merchantInfoses);
    }

    /// <summary>
    /// Finds the item's position in the filtered list, then re-shows only the row whose rowIndex
    /// equals that position.
    /// </summary>
    public void UpdateData(int itemId)
    {
        int targetIndex = -1;
        for (int i = 0; i < merchantInfoses.Count; i++)
        {
            if (merchantInfoses[i].itemId == itemId)
            {
                targetIndex = i;
                break;
            }
        }
        for (int i = 0; i < this.rowViews.Length; i++)
        {
            if (this.rowViews[i].rowIndex == targetIndex)
            {
                this.rowViews[i].Show(merchantInfoses[targetIndex], targetIndex);
            }
        }
        
    }

    /// <summary>
    /// Makes sure there is at least one row per entry, fills rows in order and hides the rest. For
    /// example, 7 items and 5 rows add 2 prefab rows, and rows 0 to 6 are shown; 3 items and 5 rows
    /// show rows 0 to 2 and hide rows 3 and 4.
    /// </summary>
    public void PreparingActiveRows(List<MerchantInfos> list)
    {
        int needExtend = list.Count - rowViews.Length;
        if (needExtend > 0)
        {
            GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/MerchantRowView");
            for (int i = 0; i < needExtend; i++)
            {
                NGUITools.AddChild(this.grid.gameObject, prefab);
            }
        }

        this.grid.Reposition();
        this.rowViews = this.grid.gameObject.GetComponentsInChildren<MerchantRowView>(true);
        for (int i = 0; i < this.rowViews.Length; i++)
        {
            if (i < list.Count)
                this.rowViews[i].Show(list[i],i);
            else
            {
                this.rowViews[i].Hide();
            }
        }
    }

    /// <summary>
    /// Runs as the exit delegate built in Awake and passed to the resources panel.
    /// </summary>
    private void Hide(GameObject o)
    {
        NGUITools.SetActive(gameObject, false);
        exitDelegate.Execute();
    }
    
    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.Close;
    }
}
