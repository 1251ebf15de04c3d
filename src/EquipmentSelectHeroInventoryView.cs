/*
 * Inventory grid for picking the hero to equip, laid out as rows of four hero cards. Each card
 * shows the hero's card data, a max-level marker and a selection frame. Clicking a card dispatches
 * the hero's collect id. The frame follows the target hero stored in the EquipmentTelvoDexager
 * service, so UpdateData re-shows a card after that target changes. The row class maps the item
 * view onto each instantiated item.
 */
using System.Collections.Generic;
using UnityEngine;

using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using rot.main.views.collect;
using rot.main.story;

public class EquipmentSelectHeroInventoryItemView : BaseInventoryItemView
{
    public UILabel enchant;
    public UISprite bg_quality;
    public UISprite icon;
    public UISprite icon_support;
    public UISprite icon_top;
    public UILabel lv;
    public UILabel name;
    public UISprite star;
    public UISprite sp_status;

    public GameObject wg_select;

    protected override void Awake()
    {
        base.Awake();
        // Lets drags on a card scroll the enclosing scroll view.
        gameObject.AddComponent<UIDragScrollView>();
    }

    protected override void OnClickObj(GameObject obj)
    {
        // Only dispatches the request; the selection frame changes when UpdateData re-shows the
        // card.
        Service.Get<SignalManager>().sendChangeEquipmentSelectHeroSignal.Dispatch(collectData.collectID);
    }

    protected override void OnShow(ICollectData collectData)
    {
        // Parts are re-enabled on every show; CheckMaxLevel may then hide icon_top again.
        NGUITools.SetActive(enchant.gameObject, true);
        NGUITools.SetActive(bg_quality.gameObject, true);
        NGUITools.SetActive(icon.gameObject, true);
        NGUITools.SetActive(icon_support.gameObject, true);
        NGUITools.SetActive(icon_top.gameObject, true);
        NGUITools.SetActive(lv.gameObject, true);
        NGUITools.SetActive(name.gameObject, true);
        NGUITools.SetActive(star.gameObject, true);

        ShowCard();
    }

    private void ShowCard()
    {
        ShowData();
        CheckMaxLevel();
        CheckIsSelect();
    }

    private void ShowData()
    {
        // Expects collectData to be a HeroCollectData; for any other type the as-cast yields null.
        var heroData = (collectData as HeroCollectData).GetHeroData();
        InventoryTools.ShowCard(heroData, lv, enchant, icon, bg_quality, star);
        sp_status.spriteName = Utils.GetHeroStatusBg(heroData.HeroAdvanceStats);
        name.text = Utils.GetHeroShortName(heroData.heroID);
    }

    private void CheckMaxLevel()
    {
        var heroData = (collectData as HeroCollectData).GetHeroData();
        HeroBookData heroBookData = Service.Get<UserData>().heroBookData;
        bool hasBook = heroBookData.HasHero(heroData.heroID);
        bool isMax = false;
        // Max only when the hero book has the hero and it has reached max level; a hero missing
        // from the book counts as not max.
        if (hasBook && heroBookData.IsMaxLevelReached(heroData.heroID))
        {
            isMax = true;
        }

        NGUITools.SetActive(icon_top.gameObject, isMax);
    }

    protected virtual void CheckIsSelect()
    {
        var equipmentTelvoDexager = Service.Get<EquipmentTelvoDexager>();
        // Compares this card's collect id with the current target hero id.
        bool isSelected = equipmentTelvoDexager.GetTargetHero() == collectData.collectID;
        NGUITools.SetActive(wg_select, isSelected);
    }

    public void UpdateData()
    {
        Show(this.collectData);
    }
}

public class EquipmentSelectHeroInventoryRowView : BaseInventoryRowView
{
    protected override void OnInstantiateItem(GameObject item)
    {
        base.OnInstantiateItem(item);
        // After the base setup, each new row item is mapped to
        // EquipmentSelectHeroInventoryItemView.
        InventoryTools.MapClassValue<EquipmentSelectHeroInventoryItemView>(item);
    }
}

public class EquipmentSelectHeroInventoryView : AbstractInventoryView
{
    protected override void OnShowInventory(List<ICollectData> collectData, CollectType collectType, IGetCollectDataRule rule)
    {
    }

    public override string GetRowPath()
    {
        // Prefab path for the row view.
        return "GUIPrefabs/Inventory/EquipmentSelectHeroInventoryRowView";
    }

    protected override int GetNumChildOfRow()
    {
        // Four hero cards per row.
        return 4;
    }

    protected override InventoryType GetInventoryType()
    {
        return InventoryType.EQUIPMENT_SELECTHERO;
    }
}
