/*
 * Attaches the hide signal to the popup's Hide while the mediator is registered, and detaches it
 * on removal or when the object is destroyed.
 */
using rot.main.signals;
using strange.extensions.mediation.impl;

public class KeyRecoveryInfoPopupMediator : Mediator {

	[Inject]
	public KeyRecoveryInfoPopup view { get; set; }

	[Inject]
	public HideKeyRecoveryInfoPopupSignal hideKeyRecoveryInfoPopupSignal { get; set; }

	public override void OnRegister() {
		hideKeyRecoveryInfoPopupSignal.AddListener(view.Hide);
	}

	public override void OnRemove() {
		hideKeyRecoveryInfoPopupSignal.RemoveListener(view.Hide);
	}

	private void OnDestroy() {
		OnRemove();
	}

}
