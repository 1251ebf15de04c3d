// Signals of rot.main.giftbox.
using strange.extensions.signal.impl;

namespace rot.main.giftbox
{
	/// <summary>
	/// Carries no value.
	/// </summary>
	public class OnBuySpecialTreasurePackSuccessSignal : Signal { }
	/// <summary>
	/// Carries the notice parameter that the show popup commands have injected.
	/// </summary>
	public class ShowSpecialTreasurePopupSignal : Signal<ShowPopupNotifyParameter> { }
	public class ShowEventPackagePopupSignal : Signal<ShowPopupNotifyParameter> { }
}
