// Signals of rot.main.signals.gameEvent.
using System.Collections.Generic;
using strange.extensions.signal.impl;

namespace rot.main.signals.gameEvent
{
	public class ShowCheckInPopupSignal : Signal<ShowPopupNotifyParameter> { }
	public class ShowEventPopupSignal : Signal { }
	public class ShowReceiveGiftPopupSignal : Signal<List<GiftInfo>> { }
	/// <summary>
	/// The three receive-gift signals all take the gift list first; the dialog one also passes a
	/// Signal&lt;DialogInfos&gt; and a DialogInfos value, and the followed one an EventDelegate and
	/// a UISfx.
	/// </summary>
	public class ShowReceiveGiftPopupWithDialogSignal : Signal<List<GiftInfo>, Signal<DialogInfos>, DialogInfos> { }
	public class ShowReceiveGiftPopupWithFollowedSignal : Signal<List<GiftInfo>, EventDelegate, UISfx> { }
	/// <summary>
	/// The Update signals take no data.
	/// </summary>
	public class UpdateFreeKeyGiftStatusSignal : Signal { }
	public class UpdateNewbieGiftStatusSignal : Signal { }
	public class UpdateScenarioClearEventSignal : Signal { }
	public class UpdateSigninGiftStatusSignal : Signal { }
}
