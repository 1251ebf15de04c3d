/*
 * Builds a GoToButton with its title label on an inactive object, sets the current scene to MAIN
 * and clicks it. The finally block restores the scene and destroys the object, so a failure leaves
 * the shared state as it was.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// A go-to button: a click runs the caller's delegate, then opens the place through GoToTakenPlaceManager.
[Collection("game")]
public class GoToButtonTests
{
    public GoToButtonTests(GameFixture game)
    {
    }

    [Fact]
    public void AClickRunsTheCallersDelegateThenOpensThePlace()
    {
        GameStaticData statics = Service.Get<GameStaticData>();
        SceneType saved = statics.currentScene;
        GameObject go = new GameObject("GoToButton");
        go.SetActive(false);
        GoToButton button = go.AddComponent<GoToButton>();
        button.tittle = new GameObject("tittle").AddComponent<UILabel>();
        button.tittle.transform.parent = go.transform;
        go.SetActive(true);
        try
        {
            statics.currentScene = SceneType.MAIN;
            int ran = 0;
            button.Setup(3, new EventDelegate(() => ran++));
            UICamera.Click(go);
            Assert.Equal(1, ran);
            // Opening the place shows a block-input popup, which is gone after five engine frames.
            BlockInputPopup block = Object.FindObjectOfType<BlockInputPopup>();
            Assert.True(block.gameObject.activeSelf);
            for (int i = 0; i < 5; i++) EngineLoop.RunFrame();
            Assert.False(block.gameObject.activeSelf);
        }
        finally
        {
            statics.currentScene = saved;
            Object.Destroy(go);
        }
    }
}
