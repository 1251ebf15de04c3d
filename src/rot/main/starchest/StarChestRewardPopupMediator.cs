/*
 * Keeps StarChestRewardPopup in step with app signals: a chest status update refreshes its collect
 * button, and the hide signal closes it. OnRemove drops both listeners and is also called from
 * OnDestroy.
 */
using rot.main.telvodexager;
using rot.main.signals;
using rot.main.starchest;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.starchest
{
	public class StarChestRewardPopupMediator : Mediator {

		[Inject]
		public StarChestRewardPopup view { get; set;}
		[Inject]
		public UpdateStarChestStatusSignal updateStarChestStatusSignal { get; set; }
		[Inject]
		public HideStarChestRewardPopupSignal hideStarChestRewardPopupSignal { get; set; }

		public override void OnRegister()
		{
			updateStarChestStatusSignal.AddListener(view.UpdateButton);
			hideStarChestRewardPopupSignal.AddListener(view.Hide);
		}

		public override void OnRemove()
		{
			updateStarChestStatusSignal.RemoveListener(view.UpdateButton);
			hideStarChestRewardPopupSignal.RemoveListener(view.Hide);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
