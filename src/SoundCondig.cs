using UnityEngine;

// The music of each scene (the name is spelled as the project spells it): a scene's track is
// the file named after it in the music folder.
public class SoundCondig : MonoBehaviour
{
    public string musicFolder = "Sound/Music/";

    public string GetMusicPath(MusicScene scene)
    {
        return musicFolder + scene;
    }
}
