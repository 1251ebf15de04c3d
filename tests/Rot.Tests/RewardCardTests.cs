using System;
using rot.main.view;
using rot.net.model;
using UnityEngine;
using UnityHost;
using Xunit;

// A reward card: dealt face down with only its flash showing, it reports its ID on a tap and turns
// face up, showing its item and taking no more taps.
[Collection("game")]
public class RewardCardTests : IDisposable
{
    GameObject card;

    public void Dispose()
    {
        UnityEngine.Object.Destroy(card);
    }

    [Fact]
    public void ATappedFaceDownCardReportsItsIdAndFlipsToShowItsGold()
    {
        card = NGUITools.AddChild(GameObject.Find("MainBoostrap"), Resources.Load<GameObject>("GUIPrefabs/Result/RewardCard"));
        RewardCardView view = card.GetComponent<RewardCardView>();
        view.ID = 3;
        EngineLoop.RunFrame();
        view.SetCard(new ItemInfo { type = ItemInfo.Type.Gold, quantity = 250 });
        view.SetFaceDown();
        Assert.False(view.nameField.gameObject.activeSelf);
        Assert.True(view.flashObj.activeSelf);
        int clicked = -1;
        view.clickSignal.AddListener(id => { clicked = id; view.StartCoroutine(view.Flip()); });
        UICamera.Click(card);
        Assert.Equal(3, clicked);
        Assert.True(Host.RunUntil(() => card.GetComponent<UISprite>().spriteName == "card-fg", 30));
        Assert.True(view.nameField.gameObject.activeSelf);
        Assert.Equal("250", view.nameField.text);
        Assert.Equal("star0", view.starSprite.spriteName);
        Assert.False(card.GetComponent<Collider>().enabled);
    }
}
