/*
 * Continues a multi-token purchase: each success signal starts the popup's ContinueBuy again on
 * this mediator, which sends the next request or closes the popup when none remain.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

namespace rot.main.mediator
{
	public class BuySlotMachineTokenMediator : strange.extensions.mediation.impl.Mediator
	{
		[Inject]
		public BuySlotMachineTokenPopup view{get;set;}

		[Inject]
		public rot.main.shopsignals.OnBuyLuckyCoinSuccessSignal onBuySignal{ get; set; }

		public override void OnRegister ()
		{
			base.OnRegister ();
			onBuySignal.AddListener (OnBuySuccess);
		}

		public override void OnRemove ()
		{
			base.OnRemove ();
			onBuySignal.RemoveListener (OnBuySuccess);
		}

		void OnBuySuccess (ISFSObject obj)
		{
			StartCoroutine(view.ContinueBuy());
		}
	}
}
