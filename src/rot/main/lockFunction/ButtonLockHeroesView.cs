/*
 * Shows either a lock button or an unlock button for one hero. Which one depends on the lock
 * feature's Enable flag and on the hero's current lock state. Clicking the unlock button sends a
 * lock request with true, and clicking the locked button sends one with false. The buttons refresh
 * when UserCollectData reports a HERO_LOCKED update, so Init must set the hero id before the view
 * is used.
 */
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using UnityEngine;
using rot.main.telvodexager;
using rot.main.views.collect;

namespace rot.main.lockFunction {
	public class ButtonLockHeroesView : View, Observer<UserCollectData> {

		public GameObject btn_unLock;

		public GameObject btn_locked;

		private int heroCollectId;

		protected override void Awake() {
			base.Awake();
			// Registers for HERO_LOCKED updates here and unregisters in OnDestroy, so the observer
			// list never keeps a destroyed view.
			Service.Get<UserCollectData>().AddObserver(this, UpdateType.HERO_LOCKED.GetHashCode());
			UIEventListener.Get(btn_unLock).onClick += SendLockHero;
			UIEventListener.Get(btn_locked).onClick += SendUnlockHero;
		}

		protected override void OnDestroy() {
			base.OnDestroy();
			Service.Get<UserCollectData>().RemoveObserver(this);
		}

		public void Init(int heroCollectId) {
			this.heroCollectId = heroCollectId;
			UpdateData();
		}

		public void UpdateData() {
			// When the feature is enabled exactly one button is active, chosen by lock state; when
			// it is disabled both buttons are hidden.
			NGUITools.SetActiveSelf(btn_locked, IsActiveButtonLock());
			NGUITools.SetActiveSelf(btn_unLock, IsActiveButtonUnlock());
		}

		private bool IsActiveButtonLock() {
			int id = HeroSelected();
			return IsEnableFeature() && Service.Get<LockFunctionManager>().IsLocked(id, CollectType.HERO);
		}

		private bool IsActiveButtonUnlock() {
			int id = HeroSelected();
			return IsEnableFeature() && !Service.Get<LockFunctionManager>().IsLocked(id, CollectType.HERO);
		}

		private bool IsEnableFeature() {
			return Service.Get<LockFunctionManager>().Enable;
		}

		private void SendLockHero(GameObject o) {
			Service.Get<LockFunctionSignalManager>().clientSendLockHeroSignal.Dispatch(new SendLockHeroParameter(HeroSelected(), true));
		}

		private void SendUnlockHero(GameObject o) {
			Service.Get<LockFunctionSignalManager>().clientSendLockHeroSignal.Dispatch(new SendLockHeroParameter(HeroSelected(), false));
		}

		private int HeroSelected() {
			return heroCollectId;
		}

		public void UpdateObserver(UserCollectData subcriber, int type) {
			if (type == UpdateType.HERO_LOCKED.GetHashCode()) {
				// An inactive view skips the refresh and keeps its old buttons until UpdateData or
				// Init runs again.
				if (NGUITools.GetActive(gameObject)) {
					UpdateData();
				}
			}
		}

	}

}
