// The battle's pause panel: continue resumes the battle; map and home leave it for the world map or the main screen.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.mediation.impl;

namespace rot.main.view
{
	public class PausePanelView : View
	{
		public ButtonView continueBtn;
		public ButtonView settingBtn;
		public ButtonView mapBtn;
		public ButtonView homeBtn;

		public void Continue()
		{
			NGUITools.SetActive(gameObject, false);
			Service.Get<SignalManager>().pauseGameTimeSignal.Dispatch(false);
		}

		public void GoToMap()
		{
			ExitBattle();
			Service.Get<SignalManager>().loadSceneWordMapSignal.Dispatch();
		}

		public void GoToHome()
		{
			ExitBattle();
			Service.Get<SignalManager>().loadMainSceneSignal.Dispatch();
		}

		void ExitBattle()
		{
			NGUITools.SetActive(gameObject, false);
			Service.Get<SignalManager>().pauseGameTimeSignal.Dispatch(false);
			Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
		}
	}
}
