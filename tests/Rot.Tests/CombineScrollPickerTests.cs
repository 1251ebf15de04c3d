/*
 * Checks two combine-scroll views built by hand, each with its sprites and labels added as child
 * objects. Clicking an inventory item must dispatch the select signal with its collect id before
 * the hide signal; the order string records the sequence. An empty slot swaps the background to
 * "emptySlot" and hides the icon and quantity.
 */
using System;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// The combine scroll picker: a click on a scroll selects it and hides the picker; an empty slot hides every part.
[Collection("game")]
public class CombineScrollPickerTests
{
    public CombineScrollPickerTests(GameFixture game)
    {
    }

    static T Child<T>(GameObject parent) where T : Component
    {
        GameObject o = new GameObject(typeof(T).Name);
        o.transform.parent = parent.transform;
        return o.AddComponent<T>();
    }

    [Fact]
    public void ClickingAScrollSelectsItThenHidesThePicker()
    {
        GameObject go = new GameObject("CombineScrollItem");
        CombineScrollInventoryItemView item = go.AddComponent<CombineScrollInventoryItemView>();
        SignalManager signals = Service.Get<SignalManager>();
        // Each signal appends to this string, so the assert checks order as well as arrival.
        string order = "";
        Action<int> select = id => order += "select" + id + ";";
        Action hide = () => order += "hide;";
        signals.selectCombineScrollSignal.AddListener(select);
        signals.hideHeroCombineScrollPopupSignal.AddListener(hide);
        HeroCombineManager combine = Service.Get<HeroCombineManager>();
        // The combine manager's current scroll is saved, because the click can change it; it is
        // restored in finally.
        int before = combine.GetCombineScroll();
        try
        {
            item.bg_quality = Child<UISprite>(go);
            item.icon = Child<UISprite>(go);
            item.name = Child<UILabel>(go);
            item.quantity = Child<UILabel>(go);
            // collectID 4 is the value the select signal is expected to carry.
            item.Show(new CombineScrollCollectData { collectID = 4, ID = 1, quantity = 3 });
            UICamera.Click(go);
            // StartsWith allows further entries after select and hide.
            Assert.StartsWith("select4;hide;", order);
        }
        finally
        {
            signals.selectCombineScrollSignal.RemoveListener(select);
            signals.hideHeroCombineScrollPopupSignal.RemoveListener(hide);
            combine.SetCombineScroll(before);
            UnityEngine.Object.Destroy(go);
        }
    }

    [Fact]
    public void AnEmptySlotHidesEveryPartOfTheScroll()
    {
        GameObject go = new GameObject("CombineScroll");
        CombineScrollView view = go.AddComponent<CombineScrollView>();
        view.bg_quality = Child<UISprite>(go);
        view.icon = Child<UISprite>(go);
        view.name = Child<UILabel>(go);
        view.quantity = Child<UILabel>(go);
        view.bg = Child<UISprite>(go);
        // null stands for an empty slot.
        view.Show(null);
        Assert.Equal("emptySlot", view.bg.spriteName);
        Assert.False(view.icon.gameObject.activeSelf);
        Assert.False(view.quantity.gameObject.activeSelf);
        UnityEngine.Object.Destroy(go);
    }
}
