/*
 * Lets the player choose one resource reward from a selector's reward group and claim it through a
 * message. Show stores the parameters, resets the selector manager's target reward, lists the
 * group's rewards and refreshes the chosen-reward slot and buttons. The mediator calls UpdateData
 * when the selection changes and OnRemoveMessage when the message is removed, each only while the
 * popup is active. OnRemoveMessage hides the popup and shows the reward as a collected gift.
 * Confirm sends the read-message request with the chosen reward ID and blocks input.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net.model;
using rot.main.view;
using System.Collections.Generic;
using rot.config;
using rot.net.model.send;
using rot.main.views.collect;

	public class ResourceSelectorPopup : BasePopup
	{	
		public AbstractInventoryView inventoryView;

		public GameObject closeBtn;

		public GameObject confirmBtn;

		public GameObject confirmBtnDisabled;

		public GameObject rewardContainer;

		private ResourceSelectorPopupParameters param;

		private ResourceSelectorInventoryItemView itemView;

		protected override void Awake()
		{
			base.Awake();
			UIEventListener.Get(closeBtn).onClick += Hide;
			UIEventListener.Get(confirmBtn).onClick += Confirm;
			// The slot for the chosen reward is created once here and reused by every Show.
			InitReward();
		}

		public void Show(ResourceSelectorPopupParameters param)
		{
			this.param = param;
			NGUITools.SetActive(gameObject, true);
			// Reset before listing and refreshing, so the slot shows nothing left over from an
			// earlier Show.
			Service.Get<RewardSelectorManager>().ResetTargetReward();
			ShowInventory();
			UpdateData();
		}

		public void UpdateData()
		{
			ShowSelectedReward();
			ShowButtons();
		}

		public void OnRemoveMessage(ItemInfo data)
		{
			Hide();
			// Converts the removed message's item into a single gift for the congratulation popup.
			Service.Get<SignalManager>().showCollectGiftPopupSignal.Dispatch(new CollectGiftParameter(new List<GiftInfo>(){Utils.ConvertItemToGift(data)}, LocalizationText.CONGRATS_YOU_GOT));
		}

		private void InitReward()
		{
			GameObject asset = drataTo.Utils.Core.Service.Get<RotAssetLoader>().Load<GameObject>("GUIPrefabs/RewardSelector/ResourceSelectorInventoryItemView");
			GameObject item = NGUITools.AddChild(rewardContainer, asset);
			itemView = item.GetComponent<ResourceSelectorInventoryItemView>();
		}

		private void ShowInventory()
		{
			List<ICollectData> listData = GetCollectData();
			inventoryView.Show(listData, CollectType.SELECTABLE_RESOURCE, new DefaultGetCollectDataRule(), new DevilPieceComparer());
		}

		private List<ICollectData> GetCollectData()
		{
			List<ICollectData> listData = new List<ICollectData>();
			RewardSelectorConfig config = Service.Get<ConfigManager>().GetRewardSelectorConfig();
			// Rewards come from the group linked to the selector whose ID was passed to Show.
			RewardSelectorInfo selector = config.GetSelector(param.selectorId);
			RewardSelectorRewardInfo[] listRewardInGroup = config.GetRewardsByGroupId(selector.rewardGroupId);
			for (int i = 0; i < listRewardInGroup.Length; i++) {
				ResourceCollectData resource = RewardSelectorTools.ConvertResourceInfoToCollectData(listRewardInGroup[i], RewardSelectorTools.ConvertRewardIdToInt(listRewardInGroup[i].id));
				// Rewards that convert to null are skipped, so the list can be shorter than the
				// group.
				if(resource != null){
					listData.Add(resource);
				}
			}
			return listData;
		}

		private void ShowSelectedReward()
		{
			RewardSelectorManager rewardSelectorManager = Service.Get<RewardSelectorManager>();
			RewardSelectorRewardInfo rewardSelectorConfig = Service.Get<ConfigManager>().GetRewardSelectorConfig().GetReward(rewardSelectorManager.GetTargetReward());
			ResourceCollectData resource = RewardSelectorTools.ConvertResourceInfoToCollectData(rewardSelectorConfig);
			itemView.Show(resource);
			itemView.HideSelect();
		}

		private void ShowButtons()
		{
			// Confirm is enabled only when the slot holds data; otherwise its disabled twin is
			// shown in its place.
			bool enable = itemView.GetCollectData() != null;
			NGUITools.SetActive(confirmBtn, enable);
			NGUITools.SetActive(confirmBtnDisabled, !enable);
		}

		private void Hide(GameObject o)
		{
			Hide();
		}

		protected override MethodClickAndroidBack MethodClickAndroidBack()
		{
			return global::MethodClickAndroidBack.Close;
		}

		private void Confirm(GameObject o)
		{
			RewardSelectorManager rewardSelectorManager = Service.Get<RewardSelectorManager>();
			string id = rewardSelectorManager.GetTargetReward();
			// Confirm does not hide the popup; OnRemoveMessage hides it once the remove signal
			// reaches the mediator.
			Service.Get<SignalManager>().sendReadMessageSignal.Dispatch(new SendReadMessage(param.messId, id));
			// Shows the input-blocking popup with an empty callback.
			Service.Get<SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate());
		}
	}
namespace rot.main.mediator
{
	using UnityEngine;
	using System.Collections.Generic;
	using drataTo.Utils.Core;
	using strange.extensions.mediation.impl;
	using rot.main.telvodexager;
	using rot.main.signals;

	/// <summary>
	/// Routes selector and message-removal signals to ResourceSelectorPopup for as long as the
	/// mediator is registered.
	/// </summary>
	public class ResourceSelectorPopupMediator : Mediator
	{		
		[Inject]
		public ResourceSelectorPopup view
		{
			get;
			set;
		}

		[Inject]
		public OnChangeRewardInSelectorSignal onChangeRewardInSelectorSignal
		{
			get;
			set;
		}

		[Inject]
		public OnRemoveMessageSignal removeSignal
		{
			get;
			set;
		}

		public override void OnRegister()
		{
			onChangeRewardInSelectorSignal.AddListener(UpdateData);
			removeSignal.AddListener(RemoveMessage);
		}

		public override void OnRemove()
		{
			onChangeRewardInSelectorSignal.RemoveListener(UpdateData);
			removeSignal.RemoveListener(RemoveMessage);
		}

		void OnDestroy()
		{
			OnRemove ();
		}

		private void UpdateData()
		{
			// Signals can arrive while the popup is hidden; acting only when it is active keeps a
			// hidden popup from refreshing.
			if(NGUITools.GetActive(gameObject))
				view.UpdateData();
		}

		private void RemoveMessage(ItemInfo gift)
		{
			// Without this check, any removal signal received while the popup is hidden would
			// still dispatch the collected-gift popup.
			if(NGUITools.GetActive(gameObject))
				view.OnRemoveMessage(gift);
		}
	}
}
