// Signals of rot.main.shopsignals.
using Sfs2X.Entities.Data;
using rot.main.config;
using strange.extensions.signal.impl;

namespace rot.main.shopsignals
{
	/// <summary>
	/// Signals with a type argument pass that value to each listener on Dispatch; those without one
	/// carry no data.
	/// </summary>
	public class BuyIAPSignal : Signal<rot.command.BuyIAPParameter> { }
	public class OnBuyLuckyCoinSuccessSignal : Signal<ISFSObject> { }
	public class OnDrawHighGradeCardSignal : Signal { }
	public class OnOpenDrawShopCardSignal : Signal { }
	public class OnRefreshChestShopSignal : Signal { }
	public class OnRefreshShopSpecialSignal : Signal { }
	/// <summary>
	/// OnBuyLuckyCoinSuccessSignal and OnGoldShopBuyRespondSignal pass an ISFSObject from the
	/// SmartFoxServer client library.
	/// </summary>
	public class OnGoldShopBuyRespondSignal : Signal<ISFSObject> { }
	public class ShowDrawShopPopupSignal : Signal { }
	public class ShowDrawShopWithCheckTutorialSignal : Signal<DrawShopTab> { }
	/// <summary>
	/// ShowGemShopPopupSignal passes an NGUI EventDelegate.
	/// </summary>
	public class ShowGemShopPopupSignal : Signal<EventDelegate> { }
	public class ShowResourcesShopPopupSignal : Signal { }
	public class UpdateResultDelayIAPSuccessSignal : Signal<UpdateResultDelayIAPSuccess> { }
}
