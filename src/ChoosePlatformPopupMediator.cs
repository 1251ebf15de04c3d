/*
 * Attaches the hide signal to the popup's Hide while the mediator is registered, and detaches it
 * on removal or when the object is destroyed.
 */
using rot.main.signals;
using strange.extensions.mediation.impl;

public class ChoosePlatformPopupMediator : Mediator {

	[Inject]
	public HideChoosePlatformPopupSignal hideChoosePlatformPopupSignal { get; set; }

	[Inject]
	public ChoosePlatformPopup view{ get; set; }

	public override void OnRegister() {
		hideChoosePlatformPopupSignal.AddListener(view.Hide);
	}

	public override void OnRemove() {
		hideChoosePlatformPopupSignal.RemoveListener(view.Hide);
	}

	private void OnDestroy() {
		OnRemove();
	}

}
