/*
 * Manages the PvP result popup. It is set up and hidden at registration, records the star result
 * when the battle finishes, shows itself on the result popup signal, and takes second-arena end
 * data for display. The main button opens the statistics popup, and the arena button calls the
 * view directly.
 */
using rot.main.telvodexager;
using drataTo.Utils.Core;
using rot.main.view;
using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class PvpResultMediator : Mediator
	{
		[Inject]
		public PvpResultView pvpResultView{ get; set; }

		[Inject]
		public FinishBattleSignal finishBattleSignal{ get; set; }

		[Inject]
		public PopupResultSignal popupResultSignal{ get; set; }

		[Inject]
		public LoadLevelCompletedSignal loadComplete{ get; set; }

		[Inject]
		public SetupSecondArenaResultSignal setupSecondArenaResultSignal {
			get;
			set;
		}

		[Inject]
		public CacheServerRequestData cacheServerRequestData{ get; set;}

		public override void OnRegister()
		{
			pvpResultView.mainBtn.clickSignal.AddListener(GotoMain);
			pvpResultView.arenaBtn.clickSignal.AddListener(pvpResultView.GotoArena);
			finishBattleSignal.AddListener(FinishBattle);
			popupResultSignal.AddListener(Show);
			loadComplete.AddListener(pvpResultView.CompleteLoadMainScene);
			setupSecondArenaResultSignal.AddListener (SetupData);

			pvpResultView.Init();
			// Init comes before Hide, so the popup starts set up but stays invisible until
			// popupResultSignal fires.
			pvpResultView.Hide();
		}

		public override void OnRemove()
		{
			pvpResultView.mainBtn.clickSignal.RemoveListener(GotoMain);
			pvpResultView.arenaBtn.clickSignal.RemoveListener(pvpResultView.GotoArena);
			finishBattleSignal.RemoveListener(FinishBattle);
			popupResultSignal.RemoveListener(Show);
			loadComplete.RemoveListener(pvpResultView.CompleteLoadMainScene);
			setupSecondArenaResultSignal.RemoveListener (SetupData);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		private void FinishBattle(int star, float duration)
		{
			pvpResultView.SetResult(star);
		}

		private void Show()
		{
			pvpResultView.Show();
		}

		private void Hide()
		{
			pvpResultView.Hide();
		}

		private void GotoMain()
		{
			// The main button does not leave the screen here; it only dispatches the statistics
			// popup signal.
			Service.Get<SignalManager>().showStatisticsPopupSignal.Dispatch();
		}

		private void SetupData(net.model.receive.RecSecondArenaEnd data){
			pvpResultView.SetupData (data);
		}
	}
}
