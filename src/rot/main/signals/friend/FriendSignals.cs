// Signals of rot.main.signals.friend.
using strange.extensions.signal.impl;

namespace rot.main.signals.friend
{
	public class SendCloverSuccesSignal : Signal<string> { }
	/// <summary>
	/// ShowFriendInfoSignal and ShowVisitUserConfirmPopupSignal each pass an NGUI EventDelegate as
	/// their last argument.
	/// </summary>
	public class ShowFriendInfoSignal : Signal<FriendData, EventDelegate> { }
	public class ShowVisitUserConfirmPopupSignal : Signal<Purpose, string[], EventDelegate> { }
	public class VisitUserSignal : Signal { }
}
