/*
 * Mediator that hides the injected battle menu popup on HideBattleMenuPopupSignal, and removes
 * that listener on removal or when destroyed.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.signals;
using rot.main.sort;

public class BattleMenuPopupMediator : Mediator
{
	[Inject]
	public BattleMenuPopup view { get; set; }
	[Inject]
	public HideBattleMenuPopupSignal hideBattleMenuPopupSignal { get; set; }

	public override void OnRegister()
	{
		hideBattleMenuPopupSignal.AddListener(view.Hide);
	}
	
	public override void OnRemove()
	{
		hideBattleMenuPopupSignal.RemoveListener(view.Hide);
	}

	private void OnDestroy() {
		OnRemove ();
	}
}
