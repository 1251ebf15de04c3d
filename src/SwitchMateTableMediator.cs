/*
 * Wires the mate table to the update signal so that each update refreshes the list, and dispatches
 * a mates request as soon as the mediator registers. OnDestroy repeats OnRemove, so the listener
 * does not outlive the view.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class SwitchMateTableMediator : Mediator
{
	[Inject]
	public SwitchMateTable view { set; get; }

	[Inject]
	public rot.main.signals.OnUpdateSwitchMateSignal onUpdateSwitchMateSignal { set; get; }

	[Inject]
	public SendGetSwitchMatesSignal sendGetSwitchMatesSignal { set; get; }

	public override void OnRegister()
	{
		this.onUpdateSwitchMateSignal.AddListener(this.view.OnUpdateSwitchMate);
		this.sendGetSwitchMatesSignal.Dispatch();
	}

	public override void OnRemove()
	{
		this.onUpdateSwitchMateSignal.RemoveListener(this.view.OnUpdateSwitchMate);
	}
	
	private void OnDestroy()
	{
		OnRemove();
	}
}
