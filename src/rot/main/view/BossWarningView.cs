/*
 * Plays the boss-entry sound and activates the container on the first TriggerEffect; the flag is
 * never cleared, so later calls do nothing.
 */
namespace rot.main.view
{
	using UnityEngine;
	using strange.extensions.mediation.impl;

	public class BossWarningView : View
	{
		public GameObject container;
		
		private bool isActivated;

        internal void TriggerEffect()
        {
            if (!isActivated)
            {
                SoundManager.Get().PlaySfx(UISfx.DUNGEON_ENTER_BOSS);
                isActivated = true;

                container.SetActive(true);
            }
        }
    }
}
