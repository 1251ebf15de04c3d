/*
 * Plays a full-screen video and reports when it ends. Awake wires the skip button to Complete.
 * OnEnable starts a coroutine that waits until Play has stored the path and finish callback, then
 * waits one more frame before loading the video. The skip click and the player's end event both go
 * through Complete, which stops playback, runs the callback and destroys this GameObject.
 */
using UnityEngine;
using System.Collections;

public class MediaPlayerFullScreenView : MonoBehaviour {
	public MediaPlayerCtrl mediaPlayerCtrl;
	public GameObject btn_skip;

	private string path;
	private EventDelegate finish;
	private bool isInit = true;
    void Awake()
    {
        UIEventListener.Get(btn_skip).onClick += Complete;
    }

    void OnEnable() {
        StartCoroutine(Delay());
    }

	public void Play(string path, EventDelegate finish) {
		this.path = path;
		this.finish = finish;
		mediaPlayerCtrl.OnEnd = delegate {
			Complete(null);
		};

		isInit = false;
	}

	void Complete(GameObject o) {
		// remove event listener in advance to prevent mediaPlayerCtrl newer fire event OnEnd again
		mediaPlayerCtrl.OnEnd = null;

		mediaPlayerCtrl.Stop();
		finish.Execute();
		Destroy(this.gameObject);
	}

    IEnumerator Delay() {
        // isInit starts true and only Play clears it, so nothing loads until a path has been
        // supplied.
        while(isInit) {
            yield return null;
        }
        yield return null;
        
        mediaPlayerCtrl.Load(path);
    }
}
