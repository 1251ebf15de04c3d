using System;
using rot.main.view;
using UnityEngine;
using UnityHost;
using utils.hudtext;
using Xunit;

// A unit's HUD over its head: built hidden from the scene's pooled parts, a dodged hit shows it
// with a miss text and the bar at the hp left, and it hides again after five seconds.
[Collection("game")]
public class UnitHudTests : IDisposable
{
    GameObject scene, unit;
    readonly HUDTextInfo[] savedInfos = ScriptableObjectData.hudConfig.infos;

    public void Dispose()
    {
        ScriptableObjectData.hudConfig.infos = savedInfos;
        UnityEngine.Object.Destroy(unit);
        UnityEngine.Object.Destroy(scene);
    }

    [Fact]
    public void ADodgedHitShowsTheMissAndTheBarThenTheHudHidesAfterFiveSeconds()
    {
        scene = new GameObject("hudScene");
        HUDConfigInScene config = scene.AddComponent<HUDConfigInScene>();
        config.HUDRoot = scene.transform;
        config.SpawnDamagePrefab = new GameObject("damage");
        config.SpawnDamagePrefab.AddComponent<HUDText>();
        config.SpawnEffectPrefab = new GameObject("effect");
        config.SpawnEffectPrefab.AddComponent<HUDText>();
        config.MediumHpBarPrefab = new GameObject("bar");
        config.MediumHpBarPrefab.AddComponent<UIProgressBar>().foregroundWidget = config.MediumHpBarPrefab.AddComponent<UISprite>();
        GameObject element = new GameObject("element");
        element.transform.parent = config.MediumHpBarPrefab.transform;
        element.AddComponent<ElementIconView>().icon = element.AddComponent<UISprite>();
        config.SpawnDamagePrefab.transform.parent = scene.transform;
        config.SpawnEffectPrefab.transform.parent = scene.transform;
        config.MediumHpBarPrefab.transform.parent = scene.transform;

        // The look of a miss text, as the editor sets it on the HUD config.
        ScriptableObjectData.hudConfig.infos = new[] { new HUDTextInfo { type = HUDTextType.DODGE } };
        unit = new GameObject("unit");
        HUDView hud = unit.AddComponent<HUDView>();
        hud.Initialization(new HeroData(1, 1), 400f, 400f, HpBarType.MEDIUM, false, true);
        UIProgressBar bar = unit.GetComponentInChildren<UIProgressBar>(true);
        Assert.False(bar.gameObject.activeSelf);
        Assert.Equal("fg-hp-enemy-mid", ((UISprite)bar.foregroundWidget).spriteName);

        hud.ChangeHp(new ChangeHpParameter { isDodge = true, curHp = 300f, maxHp = 400f });
        Assert.True(bar.gameObject.activeSelf);
        Assert.Equal(0.75f, bar.value, 3);
        HUDText[] texts = unit.GetComponentsInChildren<HUDText>(true);
        Assert.Contains(texts, t => t.GetComponentInChildren<UILabel>() != null && t.GetComponentInChildren<UILabel>().text == LocalizationText.DODGE);
        Assert.True(Host.RunUntil(() => !bar.gameObject.activeSelf, 400));
    }
}
