/*
 * Strange mediator that hides the injected arena formation popup when
 * HideArenaFormationPopupSignal fires. It removes the listener on removal and again when
 * destroyed.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using strange.extensions.mediation.impl;
using rot.main.signals;

public class ArenaFormationPopupMediator : Mediator
{
	[Inject]
	public ArenaFormationPopup view { get; set; }
	[Inject]
	public HideArenaFormationPopupSignal hideArenaFormationPopupSignal { get; set; }

	public override void OnRemove()
	{
		hideArenaFormationPopupSignal.RemoveListener(view.Hide);
	}

	public override void OnRegister()
	{
		hideArenaFormationPopupSignal.AddListener(view.Hide);
	}

	private void OnDestroy() {
		OnRemove ();
	}
}
