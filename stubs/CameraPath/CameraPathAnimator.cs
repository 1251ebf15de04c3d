// Stand-in for Camera Path Animator: nothing moves along a path; a played path finishes on the next frame.
using UnityEngine;

public class CameraPathAnimator : MonoBehaviour
{
    public delegate void AnimationFinishedEventHandler();

    public event AnimationFinishedEventHandler AnimationFinishedEvent;

    bool playing;

    public void Play() { playing = true; }

    // Rewinds to the given fraction of the path; there is no path to move along.
    public void Seek(float value) { }

    void Update()
    {
        if (!playing) return;
        playing = false;
        if (AnimationFinishedEvent != null) AnimationFinishedEvent();
    }
}
