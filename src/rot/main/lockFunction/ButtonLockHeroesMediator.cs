/*
 * Mediator that only receives the injected lock-button view and adds no behaviour.
 */
using strange.extensions.mediation.impl;

namespace rot.main.lockFunction {
	public class ButtonLockHeroesMediator : Mediator {

		[Inject]
		public ButtonLockHeroesView view { get; set; }

	}

}
