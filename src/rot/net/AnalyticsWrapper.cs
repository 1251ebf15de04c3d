// The game's analytics: each event goes out under the player's analytics group (as the server gave
// it at sign-in). No analytics service is linked in this build, so the events sent are kept in order
// and logged.
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.net.analytics;

namespace rot.net
{
	public class AnalyticsWrapper
	{
		public readonly List<TrackingData> sent = new List<TrackingData>();

		readonly HashSet<string> once = new HashSet<string>();

		public void Track(TrackingData data)
		{
			AnalyticsInitData init = Service.Get<AnalyticsInitData>();
			sent.Add(data);
			GameLog.Log("[analytics] " + (init == null ? string.Empty : init.groupName + " ") + data);
		}

		public void trackMainQuest(int questsCompleted)
		{
			Track(new TrackingData("Quest", "MainQuest", string.Empty, questsCompleted));
		}

		public void trackMissionMainQuest(int missionsCompleted)
		{
			Track(new TrackingData("Mission", "MainQuest", string.Empty, missionsCompleted));
		}

		public void trackMissionDailyQuest(int missionsCompleted)
		{
			Track(new TrackingData("Mission", "DailyQuest", string.Empty, missionsCompleted));
		}

		public void trackFormationLevel(int formationId, int enhanceLevel)
		{
			Track(new TrackingData("Formation", "Enhance", formationId.ToString(), enhanceLevel));
		}

		public void trackScenarioComplete(int scenarioId)
		{
			Track(new TrackingData("Scenario", "Complete", scenarioId.ToString()));
		}

		public void trackScenarioFinishOnce(int scenarioId)
		{
			TrackOnce(new TrackingData("Scenario", "FinishFirst", scenarioId.ToString()));
		}

		public void trackScenarioFinishThreeStarsOnce(int scenarioId)
		{
			TrackOnce(new TrackingData("Scenario", "FinishThreeStarsFirst", scenarioId.ToString()));
		}

		public void trackMaterialDrop(string itemName)
		{
			Track(new TrackingData("Item", "MaterialDrop", itemName));
		}

		// An event of this kind and label goes out once a run.
		void TrackOnce(TrackingData data)
		{
			if (once.Add(data.action + data.label)) Track(data);
		}
	}
}
