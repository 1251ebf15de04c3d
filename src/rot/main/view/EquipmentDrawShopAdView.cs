/*
 * Equipment banner in the draw shop that cycles preview equipment through a carousel of item views
 * and shows the stats of the focused item. viewIndex marks which view slot holds the focused
 * preview. Each item view's own index picks its position, scale and alpha from the tween sample
 * arrays. OnNext and OnPrevious move viewIndex and shift every view's slot by the same step, so
 * all views animate together. Show fills the focused view and its two neighbours from previewIDs
 * around currentIdIndex.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using rot.net.model;
using UnityEngine;

namespace rot.main.view
{
public class EquipmentDrawShopAdView : DrawShopAdView
{
    public EquipmentDrawPreviewItemView[] itemViews;
    public UIWidget statContainer;

    /// <summary>
    /// These arrays are indexed by each item view's slot index, so every array needs an entry for
    /// every slot in itemViews.
    /// </summary>
    public Vector3[] tweenPosSamples;
    public Vector3[] tweenScaleSamples;
    public float[] tweenAlphaSamples;

    private EquipmentStatContainer equipmentStatContainer;

    private int viewIndex = 0;

    protected override void Awake()
    {
        base.Awake();
        equipmentStatContainer = Utils.InstantiateEquipmentStatContainer(statContainer, "GUIPrefabs/Shop/DrawShopEquipmentStatContainer");
        // Places the stat container with a -30 offset relative to statContainer.
        equipmentStatContainer.SetOffset(statContainer, - 30);
    }

    protected override int[] GetPreviewIDs()
    {
        // The preview ids come from the equipment entry of the shop chest config.
        ShopChestSecondPreviewInfo previewInfo = Service.Get<ConfigManager>().GetShopChestSecondConfig().GetPreviewInfoByType(ItemInfo.Type.Equipment);
        return previewInfo.configIds;
    }

    protected override string GetBannerPath()
    {
        LanguageType type = Utils.GetCurrentLanguageType();
        // Languages without a banner of their own fall back to the English one.
        switch (type)
        {
            case LanguageType.English:
                return RotTextureTools.BANNER_ITEM_DRAW_SHOP;
            case LanguageType.SimplifiedChinese:
                return RotTextureTools.BANNER_ITEM_DRAW_SHOP_SC;
            case LanguageType.TraditionalChinese:
                return RotTextureTools.BANNER_ITEM_DRAW_SHOP_TC;
            case LanguageType.Thailand:
                return RotTextureTools.BANNER_ITEM_DRAW_SHOP_TH;
            default:
                return RotTextureTools.BANNER_ITEM_DRAW_SHOP;
        }
    }

    protected override string GetBannerFxPath()
    {
        return "Effect/Effect_UI/Misc/ShopFx/Item_Fx/item_cardShineFx";
    }

    protected override string GetPreviewFxPath()
    {
        return "Effect/Effect_UI/Misc/ShopFx/Item_Fx/item_shine";
    }

    protected override void OnNext()
    {
        base.OnNext();
        int oldIndex = viewIndex;
        // viewIndex steps forward by one. The difference oldIndex - viewIndex is then applied to
        // every view's slot, so the carousel shifts as a whole.
        viewIndex = GetNextIndex(viewIndex, itemViews.Length, 1);
        int viewCount = itemViews.Length;
        for (int i = 0; i < viewCount; i++)
        {
            // Each slot index is recomputed with GetNextIndex over viewCount before it is used to
            // sample the three tween arrays.
            itemViews[i].index = GetNextIndex(itemViews[i].index, viewCount, oldIndex - viewIndex);
            int index = itemViews[i].index;
            itemViews[i].ActivateTweens(tweenPosSamples[index], tweenScaleSamples[index], tweenAlphaSamples[index]);
        }
    }

    protected override void OnPrevious()
    {
        base.OnPrevious();
        int oldIndex = viewIndex;
        // This mirrors OnNext with a step of -1, so every slot shifts the other way.
        viewIndex = GetNextIndex(viewIndex, itemViews.Length, -1);
        int viewCount = itemViews.Length;
        for (int i = 0; i < viewCount; i++)
        {
            itemViews[i].index = GetNextIndex(itemViews[i].index, viewCount, oldIndex - viewIndex);
            int index = itemViews[i].index;
            itemViews[i].ActivateTweens(tweenPosSamples[index], tweenScaleSamples[index], tweenAlphaSamples[index]);
        }
    }

    protected override void Show(int id)
    {
        int count = itemViews.Length;
        // The focused view gets the current id, and the views after and before it get the next and
        // previous ids. Both the view indices and the id indices are stepped with GetNextIndex.
        ShowItem(viewIndex, currentIdIndex);
        ShowItem(GetNextIndex(viewIndex, count, 1), GetNextIndex(currentIdIndex, previewIDs.Length, 1));
        ShowItem(GetNextIndex(viewIndex, count, -1), GetNextIndex(currentIdIndex, previewIDs.Length, -1));
        // The stats come from a new EquipmentData built for the focused id.
        ShowProperties(new EquipmentData(id, 0, 0));
    }

    void ShowItem(int index, int idIndex)
    {
        ItemInfo itemInfo = GetItemInfo(previewIDs[idIndex]);
        itemViews[index].Show(itemInfo);
    }

    private void ShowProperties(EquipmentData _data)
    {
        lb_Name.text = Utils.GetEquipmentName(_data.GetConfigId());
        // The first main-stat entry leads the list, followed by the bonus stats sorted in the
        // config's bonus stat order.
        EquipmentPropertyInfo mainPropInfo = EquipmentTools.GetPropertiesInfo(_data.GetMainStatConfig())[0];
        EquipmentPropertyInfo[] bonusPropInfo = EquipmentTools.GetPropertiesInfo(_data.GetBonusStatConfig());
        bonusPropInfo = EquipmentTools.SortPropertyInfo(bonusPropInfo, _data.GetConfigId().GetBonusStats());
        List<EquipmentPropertyInfo> propList = new List<EquipmentPropertyInfo>();
        propList.Add(mainPropInfo);
        propList.AddRange(bonusPropInfo);
        equipmentStatContainer.Show(propList.ToArray(), new int[] { 1, 1, 1, 1, 1, 1, 1 });
        
    }

    ItemInfo GetItemInfo(int id)
    {
        // Only the type and the config id are set, and the id is stored as a string.
        return new ItemInfo
        {
            type = ItemInfo.Type.Equipment,
            configId = id.ToString()
        };
    }

    void ActivateTweens(Transform obj, int index)
    {
        TweenPosition posTween = obj.GetComponent<TweenPosition>();
        TweenScale scaleTween = obj.GetComponent<TweenScale>();
        posTween.from = obj.localPosition;
        scaleTween.from = obj.localScale;

        DLog.Log(index);
        posTween.to = tweenPosSamples[index];
        scaleTween.to = tweenScaleSamples[index];

        posTween.ResetToBeginning();
        posTween.PlayForward();
        scaleTween.ResetToBeginning();
        scaleTween.PlayForward();
    }
}
}
