/*
 * Popup that prepares an auto-play run. Show activates it, stores the callback and reads the
 * configured auto-play delay both as a float and as whole seconds. It then clears the label and
 * runs the callback straight away, in the same call.
 */
using System.Collections;
using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;

public class PrepareAutoPlayPopup : BasePopup
{
    public UIPlayTween playTween;
    
    public UILabel lb_text;

    private float time;

    private bool playFx;

    private int count;

    EventDelegate onFinish;

    public void Show(EventDelegate onFinish)
    {
        NGUITools.SetActiveSelf(gameObject, true);
        this.onFinish = onFinish;
        time = Service.Get<ConfigManager>().GetConstantConfig().autoPlayDelay;
        // The cast truncates toward zero, so a delay of 2.7 gives a count of 2.
        count = (int)time;
        lb_text.text = string.Empty;

        onFinish.Execute();
        
    }

    IEnumerator DelayPlay()
    {
        yield return new WaitForSeconds(0.1f);
        playFx = true;
    }

    private void Update()
    {
    }

    /// <summary>
    /// Reports None as this popup's Android back-button behaviour.
    /// </summary>
    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.None;
    }

}
