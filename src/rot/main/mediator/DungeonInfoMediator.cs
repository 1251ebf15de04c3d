/*
 * Handles the dungeon info popup. Its enter button hides the popup and asks for the current
 * dungeon's entry count to be validated, and only the success callback opens the briefing popup.
 * The close button plays a sound and hides the popup. Reset signals refresh the view's enter
 * status.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.signals;
using strange.extensions.mediation.impl; 

namespace rot.main.mediator
{
	public class DungeonInfoMediator : Mediator
	{
		[Inject]
		public DungeonInfoView view{ get; set; }

		[Inject]
		public OnResetEnterDungeonSignal onResetEnterDungeonSignal{ get; set; }

		public override void OnRegister()
		{
			view.enterDungeonBtn.clickSignal.AddListener(EnterDungeon);
			view.closeBtn.clickSignal.AddListener(Hide);
			onResetEnterDungeonSignal.AddListener(view.UpdateEnterDungeonStatus);
		}

		public override void OnRemove()
		{
			view.enterDungeonBtn.clickSignal.RemoveListener(EnterDungeon);
			view.closeBtn.clickSignal.RemoveListener(Hide);
			onResetEnterDungeonSignal.RemoveListener(view.UpdateEnterDungeonStatus);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		private void EnterDungeon()
		{
			// The popup is closed up front, and only the success callback opens the next one.
			gameObject.SetActive(false);

			EventDelegate onSuccess = new EventDelegate(() => {
				Service.Get<SignalManager>().showDungeonBriefingPopupSignal.Dispatch();
			});

			Service.Get<SignalManager>().validateDungeonEnterCountSignal.Dispatch(Service.Get<DungeonData>().CurrentDungeon.id, onSuccess);
		}

		private void Hide()
		{
			SoundManager.Get().PlaySfx(UISfx.HIDE_POPUP, false ,false);
			NGUITools.SetActive(gameObject, false);
		}


	}
}
