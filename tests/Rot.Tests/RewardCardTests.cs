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

    static T Child<T>(GameObject parent, string name) where T : Component
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go.AddComponent<T>();
    }

    [Fact]
    public void ATappedFaceDownCardReportsItsIdAndFlipsToShowItsGold()
    {
        card = new GameObject("card");
        card.SetActive(false);
        card.transform.parent = GameObject.Find("MainBoostrap").transform;
        card.AddComponent<UISprite>();
        card.AddComponent<Collider>();
        card.AddComponent<TweenRotation>().duration = 0.2f;
        RewardCardView view = card.AddComponent<RewardCardView>();
        view.nameField = Child<UILabel>(card, "name");
        view.iconSprite = Child<UISprite>(card, "icon");
        view.starSprite = Child<UISprite>(card, "star");
        view.flashObj = Child<Transform>(card, "flash").gameObject;
        view.ID = 3;
        card.SetActive(true);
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
