// The requests the game is waiting on: the waiting popup shows while any of them has no answer.
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.signals;

namespace rot.main.telvodexager
{
	public class WaitResponseManager
	{
		public const string LOGIN = "LOGIN";
		public const string EE_LOGIN = "EE_LOGIN";
		public const string INIT_SOCIAL = "INIT_SOCIAL";
		public const string OPEN_WEB = "OPEN_WEB";
		public const string GAME_STARTUP_CONFIG = "GAME_STARTUP_CONFIG";
		public const string LOAD_GAME_CONSTANT = "LOAD_GAME_CONSTANT";
		public const string LOAD_CACHE_CONFIG = "LOAD_CACHE_CONFIG";
		public const string DELAY_FOR_LOAD_UI = "DELAY_FOR_LOAD_UI";

		// Seconds a request may go unanswered before the popup shows.
		public const float SHOW_POPUP_DELAY = 0.5f;

		[Inject]
		public ShowWaitingResponsePopupSignal showWaitingResponsePopupSignal { get; set; }

		readonly HashSet<string> pending = new HashSet<string>();

		public WaitResponseManager()
		{
			Service.Set(this);
		}

		public void OnSendRequest(string request)
		{
			if (pending.Add(request) && pending.Count == 1 && showWaitingResponsePopupSignal != null)
				showWaitingResponsePopupSignal.Dispatch(true, SHOW_POPUP_DELAY);
		}

		public void OnServerResponse(string request)
		{
			if (pending.Remove(request) && pending.Count == 0 && showWaitingResponsePopupSignal != null)
				showWaitingResponsePopupSignal.Dispatch(false, 0f);
		}
	}
}
