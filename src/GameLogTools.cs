using UnityEngine;

// The logging switches of the build; a release build turns both off.
public class GameLogTools : MonoBehaviour
{
    public bool enable;
    public bool networkPacket;
}
