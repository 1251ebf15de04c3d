/*
 * Quests, series rewards, dialogs and metrics are looked up by id strings. MapValue gives each
 * entry its key as id and builds the sorted series list, so it must run before anything reads ids
 * or that list. The quest, series and dialog getters return null for an unknown id, but the metric
 * getter never does.
 */
using System.Collections.Generic;

namespace rot.config
{
    // The "MainQuestConfig" table: main quests, the grand rewards of the series, dialogs and metrics.
    public class MainQuestConfig : IConfig
    {
        public Dictionary<string, MainQuestStats> quests = new Dictionary<string, MainQuestStats>();
        public Dictionary<string, QuestSeriesRewardStats> questSeries = new Dictionary<string, QuestSeriesRewardStats>();
        public Dictionary<string, ConversationStats> dialogs = new Dictionary<string, ConversationStats>();
        public Dictionary<string, MainQuestMetricStats> metrics = new Dictionary<string, MainQuestMetricStats>();
        private List<QuestSeriesRewardStats> seriesList = new List<QuestSeriesRewardStats>();

        public void MapValue()
        {
            foreach (KeyValuePair<string, MainQuestStats> pair in quests) pair.Value.id = int.Parse(pair.Key);
            foreach (KeyValuePair<string, QuestSeriesRewardStats> pair in questSeries) pair.Value.id = int.Parse(pair.Key);
            foreach (KeyValuePair<string, ConversationStats> pair in dialogs) pair.Value.id = int.Parse(pair.Key);
            foreach (KeyValuePair<string, MainQuestMetricStats> pair in metrics) pair.Value.id = int.Parse(pair.Key);
            // This is a copy of the dictionary's values, so sorting it leaves the dictionary as it
            // is; before MapValue the list is empty.
            seriesList = new List<QuestSeriesRewardStats>(questSeries.Values);
            // List.Sort is not stable, so two series that need the same count may come out in
            // either order.
            seriesList.Sort((a, b) => a.completedQuestsCount.CompareTo(b.completedQuestsCount));
        }

        /// <summary>Null for an unknown id.</summary>
        public MainQuestStats GetMainQuest(int id)
        {
            MainQuestStats stats;
            quests.TryGetValue(id.ToString(), out stats);
            return stats;
        }

        public QuestSeriesRewardStats GetQuestSeries(int id)
        {
            QuestSeriesRewardStats stats;
            questSeries.TryGetValue(id.ToString(), out stats);
            return stats;
        }

        /// <summary>The grand rewards by the completed-quest count they need, fewest first.</summary>
        public List<QuestSeriesRewardStats> GetQuestSeriesRewardStatsList()
        {
            // This returns the list itself, not a copy, so a caller that changes it changes what
            // later callers get.
            return seriesList;
        }

        public ConversationStats GetDialogs(int id)
        {
            ConversationStats stats;
            dialogs.TryGetValue(id.ToString(), out stats);
            return stats;
        }

        /// <summary>A metric no quest follows has no properties.</summary>
        public MainQuestMetricStats GetMetrics(int metricId)
        {
            MainQuestMetricStats stats;
            // A missing metric gets a fresh object with an empty array, so callers can loop over
            // propertyIds without a null check. For example, GetMetrics(40) with no "40" key gives
            // id 40 and no properties.
            return metrics.TryGetValue(metricId.ToString(), out stats) ? stats : new MainQuestMetricStats { id = metricId, propertyIds = new int[0] };
        }

        /// <summary>The quests that follow the property, by id.</summary>
        public List<int> PropertyIdToQuestId(int propertyId)
        {
            List<int> ids = new List<int>();
            foreach (MainQuestStats stats in quests.Values)
            {
                // Only MapValue sets stats.id; before it runs, every match adds 0.
                if (stats.propertyId == propertyId) ids.Add(stats.id);
            }
            // Dictionary order is not defined, so the ids are sorted ascending. No match gives an
            // empty list.
            ids.Sort();
            return ids;
        }
    }
}
