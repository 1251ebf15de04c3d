/*
 * Checks that a ShakeCameraSignal moves the main camera away from its start and that the shake
 * later returns it there exactly. The test makes its own MainCamera and its own CameraShaker from
 * Resources. It registers that shaker under the "ShakeCameraSystem" blackboard key for the length
 * of the test, then puts the previous entry back and destroys both objects.
 */
using drataTo.Utils.Core;
using rot.main.signals;
using UnityEngine;
using utils.camshake;
using Xunit;
using static Artemis.System.EntitySystem;

// The battle camera: a shake moves the main camera and puts it back where it stood.
[Collection("game")]
public class BattleCameraTests
{
    public BattleCameraTests(GameFixture game)
    {
    }

    [Fact]
    public void AShakeMovesTheMainCameraAndEndsWhereItStarted()
    {
        EngineLoop.RunFrame(); // cameras other tests destroyed go at the end of a frame
        // The current entry is kept so the shared blackboard can be restored after the test.
        ShakeCameraSystem before = BlackBoard.GetEntry<ShakeCameraSystem>("ShakeCameraSystem");
        GameObject cam = new GameObject("BattleCamera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        cam.transform.localPosition = new Vector3(1f, 2f, 3f);
        GameObject shaker = (GameObject)Object.Instantiate(Resources.Load<GameObject>("Effect/Effect_Camera/Shaking/CameraShaker"));
        // The signal's handler finds the shaker through this blackboard key, so the new instance
        // must be registered before the dispatch.
        BlackBoard.SetEntry("ShakeCameraSystem", shaker.GetComponent<ShakeCameraSystem>());
        SessionStateTests.Signal<ShakeCameraSignal>().Dispatch();
        // One frame is enough for the shake to move the camera from (1,2,3).
        EngineLoop.RunFrame();
        Vector3 shaken = cam.transform.localPosition;
        // Twenty frames are expected to cover the whole shake, which must end with the camera back
        // at its start position.
        for (int i = 0; i < 20; i++) EngineLoop.RunFrame();
        Vector3 after = cam.transform.localPosition;
        BlackBoard.SetEntry("ShakeCameraSystem", before);
        Object.Destroy(shaker);
        Object.Destroy(cam);
        // Lets the destroys happen before the next test looks up the main camera.
        EngineLoop.RunFrame();
        Assert.NotEqual(new Vector3(1f, 2f, 3f), shaken);
        Assert.Equal(new Vector3(1f, 2f, 3f), after);
    }
}
