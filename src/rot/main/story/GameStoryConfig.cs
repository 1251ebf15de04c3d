using UnityEngine;

namespace rot.main.story
{
    // The story-line asset ScriptableObjectController publishes; nothing in this code base reads
    // an entry of it.
    public class GameStoryConfig : MonoBehaviour
    {
    }
}
