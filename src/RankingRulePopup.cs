/*
 * Shows the ranking rules popup and closes it from its close button. Show activates the popup,
 * then waits one frame before laying out the rule content table.
 */
using rot.main.telvodexager;
using System.Collections.Generic;
using UnityEngine;

public class RankingRulePopup : BasePopup
{
    public GameObject btn_close;
    public UITable contentContainer;

    protected override void Awake()
    {
        base.Awake();

        // Registered once in Awake, so the listener is never added twice across repeated Show
        // calls.
        UIEventListener.Get(btn_close).onClick += Close;
    }

    public void Show()
    {
        NGUITools.SetActive(gameObject, true);
        // Reposition runs in a coroutine because the object was only just activated.
        StartCoroutine(Delay());
    }

    System.Collections.IEnumerator Delay()
    {
        // Yielding null waits one frame, so the table lays out its children after they have become
        // active.
        yield return null;
        contentContainer.Reposition();
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        // Tells BasePopup to use its Close behaviour for the Android back button.
        return global::MethodClickAndroidBack.Close;
    }

    void Close(GameObject o)
    {
        Hide();
    }
}
