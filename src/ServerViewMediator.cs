/*
 * Re-runs the server row's UpdateStatus each time the language-setting signal fires, so its text
 * is localized again. The listener is removed in OnRemove, which OnDestroy also calls.
 */
using strange.extensions.mediation.impl;
using rot.main.telvodexager;
using rot.main.signals;

public class ServerViewMediator : Mediator {
	[Inject]
	public ServerView serverView{ get; set;}
	[Inject]
	public OnChangeLaguageSettingSignal onChangeLaguageSettingSignal{ get; set;}
	
	public override void OnRegister ()
	{
		onChangeLaguageSettingSignal.AddListener(serverView.UpdateStatus);
	}
	
	public override void OnRemove ()
	{
		onChangeLaguageSettingSignal.RemoveListener(serverView.UpdateStatus);
	}
	
	void OnDestroy () {
		OnRemove();
	}
}
