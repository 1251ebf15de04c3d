/*
 * Base button view that dispatches clickSignal on every click. It then plays a tab-select sound,
 * unless a ButtonSfx component is present or the button has just been enabled.
 */
using System.Collections;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{	
	public class ButtonView : View
	{
		public strange.extensions.signal.impl.Signal clickSignal = new strange.extensions.signal.impl.Signal();

		bool isEnableSfx;

		protected virtual void Awake()
		{

		}

		protected virtual void OnEnable()
		{
			// Sound stays muted for the first 0.1 s after the first enable. isEnableSfx is never
			// reset, so later enables play sound immediately.
			StartCoroutine(Wait());
		}

		private IEnumerator Wait()
		{
			yield return new WaitForSeconds(0.1f);
			isEnableSfx = true;
		}

		public virtual void OnClick()
		{
			clickSignal.Dispatch();

			if (isEnableSfx && this.GetComponent<ButtonSfx>() == null)
			{
				SoundManager.Get().PlaySfx(UISfx.BTN_SELECT_TAB);
			}
		}	
	
		public void SetActive(bool value)
		{
			gameObject.SetActive(value);
		}		
	}
}
