/*
 * Announces that a scene has finished loading: Start waits until the end of the first frame, then
 * dispatches the finish-change-scene signal with this scene's type.
 */
using UnityEngine;
using System.Collections;
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class SceneController : MonoBehaviour {
	public SceneType scene;

	void Start () {
		StartCoroutine(Wait());
    }

    IEnumerator Wait()
    {
        yield return new WaitForEndOfFrame();
		Service.Get<SignalManager>().onFinishChangeSceneSignal.Dispatch(scene);
    }

	bool EnableMultiTouch(){
		return scene != SceneType.LOADING && scene != SceneType.MAIN_VISIT;
	}
}
