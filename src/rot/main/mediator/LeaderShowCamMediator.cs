/*
 * Wires a leader camera show view according to its type. For START, the view is shown when the
 * fade signal reports false. When its last segment ends, the mediator re-enables camera follow,
 * announces battle ready and destroys the view. For WIN, the finish callback re-enables follow,
 * shows the victory popup outside dungeon and tower scenes, restores normal time and destroys the
 * view.
 */
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;
using rot.main.telvodexager;

namespace rot.main.mediator
{
	public class LeaderShowCamMediator : Mediator
	{
		[Inject]
		public LeaderShowCamView view { get; set; }

		[Inject]
		public FadeSceneSignal fadeSignal { get; set; }

		[Inject]
		public ShowVictoryCongratsPopupSignal showVictoryPopupSignal { get; set; }
                
		[Inject]
		public OnBattleReadySignal battleReadySignal { get; set; }

		[Inject]
		public DisableCamFollowSignal disableCamFollowSignal { get; set; }

		[Inject]
		public SetupCamPosOnLeaderSignal setupPosSignal { get; set; }
		
		public override void OnRegister()
		{
			switch (view.type)
			{
				case LeaderShowCamView.ShowType.START:
					fadeSignal.AddListener(Play);
					view.SetFinishCallback(RemoveStart);
					break;
				case LeaderShowCamView.ShowType.WIN:
					view.SetFinishCallback(RemoveVictory);	
					break;
			}

			// Init runs after the finish callback is attached; it deactivates the view and chains
			// the path segments.
			view.Init();
		}

		public override void OnRemove()
		{
			switch (view.type)
			{
				case LeaderShowCamView.ShowType.START:
					fadeSignal.RemoveListener(Play);
					view.RemoveFinishCallback(RemoveStart);
					break;
				case LeaderShowCamView.ShowType.WIN:
					view.RemoveFinishCallback(RemoveVictory);	
					break;
			}
		}

		void OnDestroy()
		{
			OnRemove();
		}

		void Play(bool value)
		{
			// Only a false fade value starts the show.
			if (!value)
				view.Show();
		}

		void Play()
		{
			view.PlayByTag("b");
		}

		void PlayOnLeader()
		{
			view.PlayByTag("l");
		}

		public delegate void FinishDelegate();

		public void RemoveStart()
		{
			disableCamFollowSignal.Dispatch(false, 0);
			battleReadySignal.Dispatch();
			view.Destroy();
		}

		void RemoveVictory()
		{
			disableCamFollowSignal.Dispatch(false, 0);
			// The victory popup is skipped in dungeon and tower scenes.
			if (Service.Get<GameStaticData>().currentScene != SceneType.IN_DUNGEON
				&& Service.Get<GameStaticData>().currentScene != SceneType.IN_TOWER)
			{
				showVictoryPopupSignal.Dispatch();
			}
			// Restores normal speed, because PlayByTag lowers Time.timeScale to 0.15 for the show.
			view.ScaleTime(1f);

			view.Destroy();
		}
	}
}
