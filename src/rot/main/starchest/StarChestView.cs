/*
 * One chest slot on the star progress bar. Show picks the icon sprite and tint from the chest
 * status and shows the required stars. Tapping the icon dispatches showStarChestRewardPopupSignal
 * with the stored chest info.
 */
using rot.main.telvodexager;
using rot.main.signals;
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.main.starchest
{
	public class StarChestView : MonoBehaviour {

		/// <summary>
		/// Part of the sprite names: index 2 gives "chest_2_close" and "chest_2_open".
		/// </summary>
		public int index;
		public UILabel lb_star;
		public UISprite sp_icon;
		public GameObject unlockIcon;

		private ScenarioStarChestInfo chestInfo;
		private StarChestStatus status;

		void Awake()
		{
			UIEventListener.Get(sp_icon.gameObject).onClick += OpenChest;
			UIButtonColor uiColor = sp_icon.GetComponent<UIButtonColor>();
			if(uiColor != null)
			{
				// Turning off UIButtonColor keeps it from changing the tint that Show sets.
				uiColor.enabled = false;
			}
		}

		public void Show(ScenarioStarChestInfo chestInfo, StarChestStatus status)
		{
			NGUITools.SetActive(gameObject, true);
			NGUITools.SetActive(unlockIcon, status == StarChestStatus.UNLOCK);
			this.chestInfo = chestInfo;
			this.status = status;

			Color color = Color.white; 
			string spriteName = string.Empty;
			switch (status)
			{
				case StarChestStatus.LOCK:
					spriteName = "chest_" + index + "_close";
					// A locked chest is tinted gray; the other states reset the tint to white.
					color = Color.gray;
					break;

				case StarChestStatus.UNLOCK:
					// An unlocked chest uses this sprite and relies on unlockIcon, which is shown
					// only in this state.
					spriteName = "empty";
					break;

				case StarChestStatus.CLAIMED:
					spriteName = "chest_" + index + "_open";
					break;
			}

			sp_icon.color = color;
			sp_icon.spriteName = spriteName;
			// Resizes the icon to its new sprite, since the sprites may differ in size.
			sp_icon.MakePixelPerfect();
			lb_star.text = chestInfo.requiredStars.ToString();
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}

		void OpenChest(GameObject o)
		{
			Service.Get<SignalManager>().showStarChestRewardPopupSignal.Dispatch(chestInfo);
		}
	}
}
