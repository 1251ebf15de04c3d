using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using UnityHost;
using Xunit;

// The loading screen: it loads the level it is asked for and ends the loading state when the new
// scene reports itself ready.
[Collection("game")]
public class LoadingScreenTests
{
    [Fact]
    public void OpeningTheLoadingScreenLoadsTheNamedLevelAndTheScenesFinishEndsTheLoadingState()
    {
        GameStaticData statics = Service.Get<GameStaticData>();
        Service.Get<SignalManager>().openLoadingScreenSignal.Dispatch("SelectHero");
        Assert.True(statics.isInLoadingScene);
        Assert.True(Host.RunUntil(() => Application.loadedLevelName == "SelectHero", 10));
        LoadingScreenView screen = Object.FindObjectOfType<LoadingScreenView>();
        Assert.NotNull(screen);
        SessionStateTests.Signal<FinishLoadSelectHeroSceneSignal>().Dispatch();
        Assert.False(statics.isInLoadingScene);
        Assert.Equal("100%", screen.label.text);
        Assert.True(Host.RunUntil(() => screen == null, 30));
    }
}
