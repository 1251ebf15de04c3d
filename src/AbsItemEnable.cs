/*
 * Popup entries show or hide their own game object, and subclasses report through IsEnableEvent
 * whether the entry applies.
 */
using UnityEngine;

public abstract class AbsItemEnable : MonoBehaviour {
    public void Show() {
        NGUITools.SetActiveSelf(gameObject, true);
    }

    public void Hide() {
        NGUITools.SetActiveSelf(gameObject, false);
    }

    public abstract bool IsEnableEvent();
}
