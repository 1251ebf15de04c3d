/*
 * Shows a server notice: the popup fades in, then the text scrolls across for a configured number
 * of runs, then the popup fades out and hides. Durations and the run count come from the
 * notification dev tool settings, and count tracks the finished runs across the chained tween
 * callbacks.
 */
using UnityEngine;

/// <summary>
/// notify show chay tu phai -> trai.
/// </summary>
public class ServerNotifyPopup : BasePopup
{
    public UISprite bg;

    public UILabel lb_content;

    public TweenPosition tweenPosition;

    public TweenAlpha tweenAlpha;

    int count;

    int MAX = 2;

    float duration = 6f;

    public void Show(string content)
    {
        NGUITools.SetActive(this.gameObject, true);

        tweenAlpha.duration = ScriptableObjectData.notificationDevTool.serverNotiAlphaDuraion;
        tweenAlpha.onFinished.Clear();
        // The text is set and scrolling starts only after the fade-in finishes.
        tweenAlpha.onFinished.Add(new EventDelegate(() =>
        {
            lb_content.text = content;
            SetupTweenText();
        }));
        tweenAlpha.ResetToBeginning();
        tweenAlpha.PlayForward();
    }

    void SetupTweenText()
    {
        count = 0;
        // The scroll target x is the negative sum of the background and text widths; for example,
        // widths 400 and 300 give -700.
        int distance = bg.width + lb_content.width;
        tweenPosition.to = new Vector3(-distance, 0, 0);
        tweenPosition.duration = ScriptableObjectData.notificationDevTool.serverNotiRunOneTimeDuration;
        var finish = new EventDelegate(() =>
        {
            tweenAlpha.onFinished.Clear();
            tweenAlpha.AddOnFinished(new EventDelegate(() =>
            {
                Hide();
            }));
            tweenAlpha.PlayReverse();
        });
        
        PlayTween(finish);
    }

    void PlayTween(EventDelegate finish)
    {
        // Each finished run increments count and replays, so a run count of 2 scrolls twice before
        // finish fades the popup out and hides it.
        if (count < ScriptableObjectData.notificationDevTool.serverNotiRunCount)
        {
            tweenPosition.onFinished.Clear();
            var onfinish = new EventDelegate(() =>
            {
                count++;
                PlayTween(finish);
            });
            tweenPosition.onFinished.Add(onfinish);
            tweenPosition.ResetToBeginning();
            tweenPosition.PlayForward();
        }
        else
        {
            finish.Execute();
        }

    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.None;
    }
}
