// Stand-in for Easy Movie Texture's MediaPlayerCtrl: no video is decoded, so a loaded video ends at once.
using UnityEngine;

public class MediaPlayerCtrl : MonoBehaviour
{
    public delegate void VideoEnd();

    public VideoEnd OnEnd;

    public void Load(string path)
    {
        if (OnEnd != null) OnEnd();
    }

    // Nothing plays, so there is nothing to stop.
    public void Stop() { }
}
