/*
 * Subscribes the event popup's Refresh to refreshTOAKSignal, which a card dispatches after its
 * flip animation, so the whole screen redraws after a flip.
 */
using strange.extensions.mediation.impl;
using rot.main.signals;


namespace rot.main.mediator
{
	public class TwoOfAKindMediator : Mediator
	{
		[Inject]
		public TwoOfAKindPopup view { set; get; }
		
		[Inject]
		public RefreshTOAKSignal refreshTOAKSignal {set; get; }
		
		
		public override void OnRegister()
		{
			refreshTOAKSignal.AddListener(view.Refresh);
		}
		
		public override void OnRemove()
		{
			refreshTOAKSignal.RemoveListener(view.Refresh);
		}
		
		private void OnDestroy()
		{
			OnRemove();
		}
	}
}
