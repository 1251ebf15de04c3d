// The PvP battle's interface panel: shown when it registers and hidden when the battle is left; after a pause it puts the chosen battle speed back.
using System.Collections;
using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.view
{
	public class PvpInterfaceView : View
	{
		[Inject]
		public RefreshPvpGameSpeedSignal refreshPvpGameSpeedSignal { get; set; }

		public void Init()
		{
			NGUITools.SetActive(gameObject, true);
			refreshPvpGameSpeedSignal.Dispatch();
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}

		// Waits a frame, so the time scale the pause sets back comes first.
		public IEnumerator RefreshGameSpeed()
		{
			yield return null;
			refreshPvpGameSpeedSignal.Dispatch();
		}
	}
}
