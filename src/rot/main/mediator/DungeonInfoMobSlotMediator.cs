/*
 * Mob slot in the dungeon info popup: it is hidden on registration, and OnClick opens the hero
 * info popup with the slot's data and false.
 */
using rot.main.telvodexager;
using rot.main.view;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;

namespace rot.main.mediator
{
	public class DungeonInfoMobSlotMediator : Mediator
	{
		[Inject]
		public DungeonInfoMobSlotView view{ get; set; }

		public override void OnRegister()
		{
			view.Hide();
		}

		private void OnClick()
		{
			Service.Get<SignalManager>().showDungeonHeroInfoPopupSignal.Dispatch(view.GetData(), false);
		}

}
}
