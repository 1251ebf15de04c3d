/*
 * Strange mediator that binds team-edit signals to the injected TeamFormationEditView. Adding a
 * hero, swapping heroes and cancelling a change each switch the view into the matching mode.
 * OnRemove detaches the same three handlers, and OnDestroy calls it too, so the view stops
 * receiving them once destroyed.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using rot.main.telvodexager;
using strange.extensions.mediation.impl;
using rot.main.signals;

namespace rot.main.view {
	public class ArenaTeamFormationMediator : Mediator {
		[Inject]
		public TeamFormationEditView view { get; set; }
		[Inject]
		public CancelAddHeroToTeamSignal cancelAddHeroToTeamSignal { get; set; }
		[Inject]
		public AddHeroToTeamSignal addHeroToTeamSignal { get; set; }
		[Inject]
		public SwapHeroInTeamSignal swapHeroInTeamSignal { get; set; }
		[Inject]
		public DismissHeroSignal dismissHeroSignal { get; set; }

		public override void OnRegister() 
		{
			addHeroToTeamSignal.AddListener(view.AddHeroMode);
			swapHeroInTeamSignal.AddListener(view.SwapHeroMode);
			cancelAddHeroToTeamSignal.AddListener(view.CancelChangeTeam);
		}
		
		public override void OnRemove()
		{
			addHeroToTeamSignal.RemoveListener(view.AddHeroMode);
			swapHeroInTeamSignal.RemoveListener(view.SwapHeroMode);
			cancelAddHeroToTeamSignal.RemoveListener(view.CancelChangeTeam);
		}

		private void OnDestroy() {
			OnRemove();
		}
	}
}
