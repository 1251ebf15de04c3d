/*
 * Connects one mate row to the shared select-mate signal. A click in the row is forwarded to the
 * shared signal, and every shared dispatch reaches the row's OnSelectMate, so all registered rows
 * update their highlight together.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class SwitchMateRowMediator : Mediator
{
	[Inject]
	public SwitchMateRowView view { set; get; }

	[Inject]
	public rot.main.signals.SelectMateSignal selectMateSignal { set; get; }

	public override void OnRegister()
	{
		this.view.selectMateSignal.AddListener(SendSelectMate);
		this.selectMateSignal.AddListener(this.view.OnSelectMate);
	}

	public override void OnRemove()
	{
		this.view.selectMateSignal.RemoveListener(SendSelectMate);
		this.selectMateSignal.RemoveListener(this.view.OnSelectMate);
	}

	private void SendSelectMate(string mateID)
	{
		this.selectMateSignal.Dispatch(mateID);
	}
	
	/// <summary>
	/// Removing the listeners on destroy as well keeps the shared signal from calling into a
	/// destroyed row.
	/// </summary>
	private void OnDestroy()
	{
		OnRemove();
	}
}
