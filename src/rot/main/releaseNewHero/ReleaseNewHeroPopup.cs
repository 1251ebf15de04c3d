// The new-hero release event: the time it has left.
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.main.releaseNewHero
{
	public class ReleaseNewHeroPopup : BasePopup
	{
		public UILabel lb_remainTime;
		public GameObject btn_close;

		protected override void Awake()
		{
			base.Awake();
			// Tapping the close button hides the popup through BasePopup's Hide.
			UIEventListener.Get(btn_close).onClick += Hide;
		}

		protected override MethodClickAndroidBack MethodClickAndroidBack()
		{
			// The Android back key closes this popup.
			return global::MethodClickAndroidBack.Close;
		}

		public void Show()
		{
			NGUITools.SetActive(gameObject, true);
			// The time left is read once, when the popup is shown, and nothing here updates it
			// afterwards; an ended or absent event shows zero seconds.
			lb_remainTime.text = Utils.LongTimeToString(Service.Get<ReleaseNewHeroTelvoDexager>().RemainTime);
		}
	}
}
