/*
 * Overlay for a locked inventory item that can be shown or hidden. Tapping its locked widget
 * dispatches a tooltip with the HERO_IS_LOCKED text, tied to the tapped object with a (0, 40, 0)
 * vector.
 */
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using UnityEngine;
using rot.main.telvodexager;

namespace rot.main.lockFunction {
	public class InventoryItemLockedView : View {

		public GameObject wg_locked;

		protected override void Awake() {
			base.Awake();
			UIEventListener.Get(wg_locked).onClick += ClickMask;
		}

		public void Show() {
			NGUITools.SetActiveSelf(gameObject, true);
		}

		public void Hide() {
			NGUITools.SetActiveSelf(gameObject, false);
		}

		private void ClickMask(GameObject o) {
			Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(LocalizationText.HERO_IS_LOCKED, new Vector3(0, 40, 0), o, 3));
		}
	}
}
