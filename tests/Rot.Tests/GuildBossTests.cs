/*
 * Checks that the guild boss HP mark and damage-result views take their values from signals
 * dispatched in the shared game context, and that the result view stops reacting once it is
 * destroyed. Each test builds a bare GameObject holding the view, hangs child widgets on it
 * through Widget, dispatches a signal fetched by GuildAccountRequestTests.Signal and reads the
 * widgets back.
 */
using rot.main.guild;
using rot.main.signals;
using rot.main.view;
using UnityEngine;
using Xunit;

// The guild boss battle's HP mark and damage result, as their views hear the context's signals.
[Collection("game")]
public class GuildBossTests
{
    /// <summary>
    /// Adds a child object named after the component type and returns its new component, so a view
    /// field points at a real widget.
    /// </summary>
    static T Widget<T>(GameObject parent) where T : Component
    {
        GameObject go = new GameObject(typeof(T).Name);
        go.transform.parent = parent.transform;
        return go.AddComponent<T>();
    }

    [Fact]
    public void TheHpMarkStartsAtTheBossesShareOfItsMaximum()
    {
        GameObject go = new GameObject("GuildBossHpMark");
        GuildBossHpMarkView view = go.AddComponent<GuildBossHpMarkView>();
        view.bar = Widget<UIProgressBar>(go);
        // 600 of 1000 HP gives a bar value of 0.6.
        GuildAccountRequestTests.Signal<SetupGuildBossInitHpSignal>().Dispatch(new GuildBossInitHpParameter { curHp = 600, maxHp = 1000 });
        Assert.Equal(0.6f, view.bar.value, 3);
        Object.Destroy(go);
        EngineLoop.RunFrame();
    }

    [Fact]
    public void TheResultShowsBothDamagesTheHpAndItsBarsUntilTheViewIsGone()
    {
        GameObject go = new GameObject("GuildBossDamageResult");
        GuildBossDamageResultView view = go.AddComponent<GuildBossDamageResultView>();
        view.lbTotalDamage = Widget<UILabel>(go);
        view.lbBossHp = Widget<UILabel>(go);
        view.bossCurHpBar = Widget<UIProgressBar>(go);
        view.bossInitHpBar = Widget<UIProgressBar>(go);
        OnUpdateGuildBossDamageResultSignal signal = GuildAccountRequestTests.Signal<OnUpdateGuildBossDamageResultSignal>();
        // The bars come to 300/1200 = 0.25 and 600/1200 = 0.5.
        signal.Dispatch(new GuildBossDamageResultParameter(1500, 200, 300, 600, 1200));
        Assert.Equal(string.Format(LocalizationText.GUILD_RESULT_TOTAL_DAMAGE, 1500, 200), view.lbTotalDamage.text);
        Assert.Equal(string.Format(LocalizationText.GUILD_RESULT_BOSS_HP, 300, 1200), view.lbBossHp.text);
        Assert.Equal(0.25f, view.bossCurHpBar.value, 3);
        Assert.Equal(0.5f, view.bossInitHpBar.value, 3);

        // Unity destroys at the end of the frame, so one frame runs first; the bar keeping 0.25
        // after the next dispatch shows the view stopped listening.
        Object.Destroy(go);
        EngineLoop.RunFrame();
        signal.Dispatch(new GuildBossDamageResultParameter(1, 1, 1, 1, 1));
        Assert.Equal(0.25f, view.bossCurHpBar.value, 3);
    }
}
