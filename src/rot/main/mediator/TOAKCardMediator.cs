/*
 * Forwards each successful-flip signal to its card view. Because every card's mediator listens,
 * each card receives every flip, and TOAKCardView.OnFlip ignores flips for other map items.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using rot.main.view;
using rot.main.signals;

namespace rot.main.mediator
{
	public class TOAKCardMediator : Mediator
	{
		[Inject]
		public TOAKCardView view { set; get; }
		
		[Inject]
		public OnTOAKFlipCardSuccessSignal onTOAKFlipCardSuccessSignal {set; get; }
		
		public override void OnRegister()
		{
			onTOAKFlipCardSuccessSignal.AddListener(OnFlip);
		}
		
		public override void OnRemove()
		{
			onTOAKFlipCardSuccessSignal.RemoveListener(OnFlip);
		}
		
		private void OnDestroy()
		{
			OnRemove();
		}
		
		private void OnFlip(OnTOAKFlipCardSuccessParameters param)
		{
			view.OnFlip(param);
		}
	}
}
