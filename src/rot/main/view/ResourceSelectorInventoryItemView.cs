// A reward of a reward selector: its icon and quantity, marked while it is the picked one; a tap picks it.
using drataTo.Utils.Core;
using rot.config;
using rot.main.signals;
using rot.net.model;
using rot.utils;
using UnityEngine;

namespace rot.main.view
{
	public class ResourceSelectorInventoryItemView : BaseInventoryItemView
	{
		public UISprite icon;
		public UILabel quantity;
		public GameObject select;

		[Inject]
		public ChangeRewardInSelectorSignal changeRewardInSelectorSignal { get; set; }

		// No reward (null) leaves the card empty.
		protected override void OnShow(ICollectData data)
		{
			// A null reward hides icon and quantity and returns before RefreshSelect, leaving the
			// select mark as it was.
			NGUITools.SetActive(icon.gameObject, data != null);
			NGUITools.SetActive(quantity.gameObject, data != null);
			if (data == null) return;
			// Every non-null reward must be a ResourceCollectData; any other type throws here.
			ResourceCollectData resource = (ResourceCollectData)data;
			Tools.SetIcon(global::Utils.ConvertItemToGift(new ItemInfo { type = resource.type, quantity = resource.quantity }), ref icon);
			quantity.text = resource.quantity.ToString();
			RefreshSelect();
		}

		/// <summary>
		/// Hides the base Show with new, so a call through a BaseInventoryItemView reference
		/// reaches the base method instead.
		/// </summary>
		public new void Show(ICollectData data)
		{
			collectData = data;
			if (data != null) base.Show(data);
			else OnShow(null);
		}

		public ICollectData GetCollectData()
		{
			return collectData;
		}

		public void HideSelect()
		{
			NGUITools.SetActive(select, false);
		}

		public void RefreshSelect()
		{
			RewardSelectorRewardInfo target = Service.Get<ConfigManager>().GetRewardSelectorConfig().GetReward(Service.Get<RewardSelectorManager>().GetTargetReward());
			// Marked only when the selector config knows the manager's target and its convertedId
			// equals this card's collectID, e.g. 7 and 7; a null card or unknown target clears it.
			NGUITools.SetActive(select, collectData != null && target != null && target.convertedId == collectData.collectID);
		}

		protected override void OnClickObj(GameObject obj)
		{
			if (collectData != null) changeRewardInSelectorSignal.Dispatch(collectData.collectID);
		}
	}
}
