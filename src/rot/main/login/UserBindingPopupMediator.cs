/*
 * Mediator for the binding popup. It subscribes a handler that takes an SFS object to the
 * bind-social-account signal on register. It unsubscribes on remove and on destroy, which calls
 * OnRemove.
 */
using strange.extensions.mediation.impl;
using rot.main.telvodexager;

namespace rot.main.login
{
	public class UserBindingPopupMediator : Mediator
	{
		[Inject]
		public UserBindingPopup view{ get; set;}
		[Inject]
		public OnBindSocialAccountSignal OnBindSocialAccountSignal{ get; set;}

		public override void OnRegister ()
		{
			this.OnBindSocialAccountSignal.AddListener (OnBindingSuccess);
		}

		public override void OnRemove ()
		{
			this.OnBindSocialAccountSignal.RemoveListener (OnBindingSuccess);
		}

		void OnDestroy ()
		{
			OnRemove ();
		}

		void OnBindingSuccess (Sfs2X.Entities.Data.ISFSObject obj)
		{
		}
	}
}
