/*
 * Mediator that calls the special shop tab's Show whenever OnRefreshShopSpecialSignal fires, and
 * drops that listener on removal or destroy.
 */
using strange.extensions.mediation.impl;
using rot.main.shopsignals;

namespace rot.main.mediator {
	public class SpecialShopTabContainerMediator : Mediator {
		[Inject]
		public rot.main.view.SpecialShopTabContainer view { get; set; }
		
		[Inject]
		public OnRefreshShopSpecialSignal refreshSignal {get; set; }
		
		public override void OnRegister() {		
			refreshSignal.AddListener(view.Show);
		}
		
		public override void OnRemove() {			
			refreshSignal.RemoveListener(view.Show);
		}
		
		void OnDestroy() {			
			OnRemove();
		}
	}
}
