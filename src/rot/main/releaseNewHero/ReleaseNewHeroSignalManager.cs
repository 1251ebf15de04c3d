// The release-new-hero signals reached through Service.Get<ReleaseNewHeroSignalManager>().
using drataTo.Utils.Core;
using rot.main.signals;

namespace rot.main.releaseNewHero
{
	public class ReleaseNewHeroSignalManager
	{
		[Inject] public ShowReleaseNewHeroPopupSignal showReleaseNewHeroPopupSignal { get; set; }
		[Inject] public ShowReleaseNewHeroMaterialPuchasePopupSignal showReleaseNewHeroMaterialPuchasePopupSignal { get; set; }
		[Inject] public SendExchangeReleaseNewHeroesRewardsSignal sendExchangeReleaseNewHeroesRewardsSignal { get; set; }

		public void Initialization()
		{
			// Registers this instance with Service; it has to run after injection has filled the
			// three signals, so that callers fetching it through Service.Get find them set.
			Service.Set<ReleaseNewHeroSignalManager>(this);
		}
	}
}
