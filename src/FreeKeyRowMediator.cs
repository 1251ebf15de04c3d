/*
 * Subscribes its row's UpdateStatus directly to the free-key status signal and unsubscribes on
 * removal and on destroy, so each signal refreshes the row's note and claim button.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.signals.gameEvent;

public class FreeKeyRowMediator : Mediator
{
	[Inject]
	public FreeKeyRowView view { get; set; }

	[Inject]
	public UpdateFreeKeyGiftStatusSignal updateFreeKeyGiftStatusSignal { get; set; }

	public override void OnRegister()
	{
	   updateFreeKeyGiftStatusSignal.AddListener(view.UpdateStatus);
	}

	public override void OnRemove()
	{
		updateFreeKeyGiftStatusSignal.RemoveListener(view.UpdateStatus);
	}

    private void OnDestroy() {
		OnRemove();
	}
}
