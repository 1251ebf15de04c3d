// Base of the buttons with a notice badge: the badge shows while IsNotify says so, looked at every half second.
using UnityEngine;

namespace rot.main.utils.Notify
{
	public abstract class ButtonNotify : MonoBehaviour
	{
		public GameObject notify;

		float nextCheck;

		protected virtual void Awake()
		{
		}

		protected abstract bool IsNotify();

		void Update()
		{
			nextCheck -= Time.deltaTime;
			if (nextCheck > 0f) return;
			nextCheck = 0.5f;
			NGUITools.SetActive(notify, IsNotify());
		}
	}
}
