/*
 * Hides the user-data selection popup when login completes. The listener is dropped in OnRemove,
 * which OnDestroy also runs.
 */
using strange.extensions.mediation.impl;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net;

public class UserDataSelectionPopupMediator : Mediator {
	[Inject]
	public LoginCompletedSignal loginCompletedSignal{ get; set;}
	[Inject]
	public UserDataSelectionPopup view{ get; set;}
	
	public override void OnRegister ()
	{
		loginCompletedSignal.AddListener(view.Hide);
	}
	
	public override void OnRemove ()
	{
		loginCompletedSignal.RemoveListener(view.Hide);
	}

	void OnDestroy () {
		OnRemove();
	}
}
