/*
 * Declares a namespace holding popup, purchase and exchange signals whose names refer to releasing
 * a new hero. Most take no argument; the rest carry an int, a list of GiftInfo, or a list together
 * with a string and a UISfx.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;
using rot.main.signals;

namespace rot.main.releaseNewHero
{

    /// <summary>
    /// Has no members and does not enclose the signals below; they are separate top-level types in
    /// rot.main.releaseNewHero.
    /// </summary>
    public class ReleaseNewHeroSignals
    {
    }

    public class ShowReleaseNewHeroPopupSignal : Signal
    {

    }

    public class ShowReleaseNewHeroMaterialPuchasePopupSignal : Signal<int>
    {
    }

    public class ShowReleaseNewHeroRewardPopupSignal : Signal<List<GiftInfo>, string, UISfx>
    {
    }

    public class OnBuyReleaseNewHeroMaterialSuccessSignal:Signal
    {

    }

    public class OnExchangeMaterialSuccessSignal:Signal<List<GiftInfo>>
    {

    }

    public class HideReleaseNewHeroPopupSignal:Signal
    {
        
    }

    public class HideReleaseNewHeroMaterialPurchasePopupSignal: Signal
    {

    }
}
