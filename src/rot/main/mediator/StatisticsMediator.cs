// Binds the statistics popup: its main button leaves the arena result for the main screen.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class StatisticsMediator : Mediator
	{
		[Inject]
		public StatisticsPopup statisticsPopup { get; set; }

		public override void OnRegister()
		{
			statisticsPopup.mainBtn.clickSignal.AddListener(GotoMain);
		}

		public override void OnRemove()
		{
			statisticsPopup.mainBtn.clickSignal.RemoveListener(GotoMain);
		}

		private void GotoMain()
		{
			statisticsPopup.Hide();
			Service.Get<SignalManager>().loadMainSceneSignal.Dispatch();
		}
	}
}
