/*
 * Builds a GuildBorrowItemView on an inactive object with its sprites and labels, and shows a
 * borrowable hero with owner Bob and price 12. After checking the labels it clicks the item and
 * listens on the preview signal for the hero id passed.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using Xunit;

// The guild inn: a hero offered for borrowing shows its price, owner and hero, and a tap previews it.
[Collection("game")]
public class GuildBorrowTests
{
    [Fact]
    public void ABorrowableHeroShowsPriceOwnerAndHeroAndATapPreviewsIt()
    {
        GameObject go = new GameObject("GuildBorrowItem");
        go.SetActive(false);
        GuildBorrowItemView item = go.AddComponent<GuildBorrowItemView>();
        item.heroIcon = go.AddComponent<UISprite>();
        item.starIcon = new GameObject("star").AddComponent<UISprite>();
        item.lbCoin = new GameObject("coin").AddComponent<UILabel>();
        item.lbName = new GameObject("name").AddComponent<UILabel>();
        item.lbOwner = new GameObject("owner").AddComponent<UILabel>();
        item.lbLevel = new GameObject("level").AddComponent<UILabel>();
        item.lbEnhance = new GameObject("enhance").AddComponent<UILabel>();
        go.SetActive(true);
        // collectID 77 and ID 1 differ, so the preview check can tell which one is passed; the
        // signal must carry ID 1.
        HeroCollectData hero = new HeroCollectData { collectID = 77, ID = 1, lv = 5 };
        item.Show(new GuildBorrowItemData { collectData = hero, ownerName = "Bob", price = 12 });
        Assert.Equal("12", item.lbCoin.text);
        Assert.Equal(string.Format(LocalizationText.GUILD_INN_BORROW_OWNER, "Bob"), item.lbOwner.text);
        // Name and level are compared with the Utils helpers applied to the hero's data, not with
        // fixed text.
        Assert.Equal(Utils.GetHeroFullName(hero.GetHeroData().HeroAdvanceStats), item.lbName.text);
        Assert.Equal(Utils.GetHeroLv(hero.GetHeroData()), item.lbLevel.text);

        int previewed = -1;
        Action<List<ICollectData>, int, EventDelegate> listen = (list, id, back) => previewed = id;
        SignalManager signals = Service.Get<SignalManager>();
        signals.showHeroPreviewInBookPopupSignal.AddListener(listen);
        UICamera.Click(go);
        signals.showHeroPreviewInBookPopupSignal.RemoveListener(listen);
        // Any preview popup the click opened is hidden and the item destroyed before the
        // assertion, so a failure leaves neither behind.
        HeroPreviewInBookPopup preview = UnityEngine.Object.FindObjectOfType<HeroPreviewInBookPopup>();
        if (preview != null) preview.gameObject.SetActive(false);
        UnityEngine.Object.Destroy(go);
        EngineLoop.RunFrame();
        Assert.Equal(1, previewed);
    }
}
