using UnityEngine;

// The tutorial's build settings: whether its cheat (skipping steps) is on; a release build turns
// it off.
public class TutorialConfig : MonoBehaviour
{
    public bool enableCheat;
}
