// Signals of rot.main.starchest.
using strange.extensions.signal.impl;

namespace rot.main.starchest
{
	/// <summary>
	/// ShowStarChestRewardPopupSignal passes the chest; UpdateStarChestStatusSignal carries
	/// nothing.
	/// </summary>
	public class ShowStarChestRewardPopupSignal : Signal<ScenarioStarChestInfo> { }
	public class UpdateStarChestStatusSignal : Signal { }
}
