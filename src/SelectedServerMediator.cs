/*
 * Strange mediator for the selected-server view whose register and remove hooks do nothing, so it
 * handles no signals.
 */
using rot.net;
using strange.extensions.mediation.impl;
using rot.main.telvodexager;

public class SelectedServerMediator : Mediator
{
	[Inject]
	public SelectedServerView view{ get; set;}
	
	public override void OnRegister ()
	{
	}

	public override void OnRemove ()
	{
	}

	void OnDestroy ()
	{
		OnRemove();
	}
}
