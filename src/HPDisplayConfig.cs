using UnityEngine;

// How a boss health bar is split: the health percentages where one bar layer gives way to the
// next (the bar has one layer more than thresholds).
public class HPDisplayConfig : MonoBehaviour
{
    public int[] hpThreshold = { 50 };
}
