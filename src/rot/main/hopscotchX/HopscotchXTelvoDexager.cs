// The Hopscotch board event: the dice rolls the player has left and the scenario keys spent toward
// the next one. The event runs while its config is loaded, once the basic tutorial is done.
using drataTo.Utils.Core;

namespace rot.main.hopscotchX
{
	public class HopscotchXTelvoDexager
	{
		public int remainChances;
		public int scenarioKeyConsumed;

		public HopscotchXTelvoDexager()
		{
			Service.Set(this);
		}

		public bool IsEnable()
		{
			return Service.Get<ConfigManager>().GetHopscotchXConfig() != null && Service.Get<TutorialManager>().IsCompleteBasicTut();
		}

		public void AddRemainChances(long quantity, ReceiveRollChanceSource source)
		{
			remainChances += (int)quantity;
			Service.Get<HopscotchXReceiveRollChanceCacheData>().Add((int)quantity, source);
		}

		public void AddScenarioKeyConsumed(int keys)
		{
			scenarioKeyConsumed += keys;
		}
	}
}
