/*
 * Reward slot in the dungeon info popup: it is hidden on registration, and OnClick opens the hero
 * info popup only when the slot holds data.
 */
using rot.main.telvodexager;
using rot.main.view;
using rot.main.signals;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;

namespace rot.main.mediator
{
	public class DungeonInfoRewardSlotMediator : Mediator
	{
		[Inject]
		public DungeonInfoRewardSlotView view{ get; set; }

		public override void OnRegister()
		{
			view.Hide();
		}

		private void OnClick()
		{
			HeroCollectData data = view.GetData();
			if (data != null) {
				Service.Get<SignalManager>().showDungeonHeroInfoPopupSignal.Dispatch(view.GetData(), false);
			}
		}

	}
}
