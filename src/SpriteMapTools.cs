using UnityEngine;

// The sprite-map asset ScriptableObjectController publishes; nothing in this code base reads an
// entry of it.
public class SpriteMapTools : MonoBehaviour
{
}
