/*
 * Fades the screen in or out with a TweenAlpha over the given duration, then runs one finish
 * callback; the Android back button does nothing here.
 */
using UnityEngine;

public class FadeScreenPopup : BasePopup
{
	public TweenAlpha tweenAlpha;

	public void Show (bool isFadeIn, float duration, EventDelegate onFinish) {
		tweenAlpha.duration = duration;
		// Clearing first leaves only this call's callback, so callbacks from earlier Show calls do
		// not fire again.
		tweenAlpha.onFinished.Clear();
		tweenAlpha.onFinished.Add(onFinish);
		if (isFadeIn) {
			tweenAlpha.PlayForward();
		} else {
			tweenAlpha.PlayReverse();
		}
		NGUITools.SetActive(gameObject, true);
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack ()
	{
		return global::MethodClickAndroidBack.None;
	}
}
