// What the new-hero release event gave: its title and an icon a gift.
using System.Collections.Generic;
using UnityEngine;

namespace rot.main.releaseNewHero
{
	public class ReleaseNewHeroRewardPopup : BasePopup
	{
		public UILabel lb_title;
		public UISprite[] giftIcons;
		public GameObject btn_ok;

		protected override void Awake()
		{
			base.Awake();
			UIEventListener.Get(btn_ok).onClick += Hide;
		}

		protected override MethodClickAndroidBack MethodClickAndroidBack()
		{
			return global::MethodClickAndroidBack.Close;
		}

		public void Show(List<GiftInfo> gifts, string title)
		{
			NGUITools.SetActive(gameObject, true);
			lb_title.text = title;
			// Icon slots beyond the gift count are hidden and the rest take the gifts in order: 4
			// slots and 2 gifts show slots 0 and 1 and hide 2 and 3, and gifts beyond the slot
			// count are not shown.
			for (int i = 0; i < giftIcons.Length; i++)
			{
				NGUITools.SetActive(giftIcons[i].gameObject, i < gifts.Count);
				// SetIcon takes the slot by ref, so it may replace the sprite stored in giftIcons.
				if (i < gifts.Count) rot.utils.Tools.SetIcon(gifts[i], ref giftIcons[i]);
			}
		}
	}
}
