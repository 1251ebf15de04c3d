/*
 * Base class for platform login buttons. On Awake each button hooks its own click, and on Start it
 * shows or hides itself from IsEnable. On click it sets isCheckPrepareDataLogin and hides the
 * choose-platform popup before the subclass runs its login.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;

namespace rot.main.login {
	public abstract class LoginButton : MonoBehaviour {

		protected virtual void Awake() {
			UIEventListener.Get(gameObject).onClick += OnChoose;
		}

		protected virtual void Start() {
			UITable parent = NGUITools.FindInParents<UITable>(gameObject);
			NGUITools.SetActiveSelf(gameObject, IsEnable());
			// Re-lays the parent table after this button's visibility is set, so a hidden button
			// leaves no gap.
			parent.Reposition();
		}

		protected abstract bool IsEnable();

		protected virtual void OnChoose(GameObject o) {
			Service.Get<GameStaticData>().isCheckPrepareDataLogin = true;
			Service.Get<SignalManager>().hideChoosePlatformPopupSignal.Dispatch();
		}

	}
}
