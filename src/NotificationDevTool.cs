using UnityEngine;

// How a server notice runs across the screen: its fade-in time, the time of one run, and how many
// runs it makes.
public class NotificationDevTool : MonoBehaviour
{
    public float serverNotiAlphaDuraion = 0.5f;
    public float serverNotiRunOneTimeDuration = 10f;
    public int serverNotiRunCount = 2;
}
