/*
 * Wires the pause panel buttons. Continue, map and home call the view's own methods directly,
 * while settings goes through the SignalManager to open the setting popup. Each listener added in
 * OnRegister is removed in OnRemove.
 */
using rot.main.telvodexager;
using rot.main.view;
using rot.main.signals;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;

namespace rot.main.mediator
{
	public class PausePanelMediator : Mediator
	{
		[Inject]
		public PausePanelView view{ get; set; }

		public override void OnRegister()
		{
			view.continueBtn.clickSignal.AddListener(view.Continue);
			view.settingBtn.clickSignal.AddListener(OpenSetting);
			view.mapBtn.clickSignal.AddListener(view.GoToMap);
			view.homeBtn.clickSignal.AddListener(view.GoToHome);
		}

		public override void OnRemove()
		{
			view.continueBtn.clickSignal.RemoveListener(view.Continue);
			view.settingBtn.clickSignal.RemoveListener(OpenSetting);
			view.mapBtn.clickSignal.RemoveListener(view.GoToMap);
			view.homeBtn.clickSignal.RemoveListener(view.GoToHome);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		private void OpenSetting()
		{
			Service.Get<SignalManager>().showSettingPopupSignal.Dispatch();
		}
	}
}
