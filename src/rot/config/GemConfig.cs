/*
 * Gems and gem options arrive keyed by their ids as strings. MapValue copies each key into its
 * entry's id, and each getter turns an int id back into that key, so id 7 is looked up as "7".
 */
using System.Collections.Generic;

namespace rot.config
{
    // The "GemConfig" table: gems and gem options by id.
    public class GemConfig : IConfig
    {
        public Dictionary<string, GemStats> gems = new Dictionary<string, GemStats>();
        public Dictionary<string, GemOption> options = new Dictionary<string, GemOption>();

        public void MapValue()
        {
            foreach (KeyValuePair<string, GemStats> pair in gems)
            {
                // int.Parse throws on a key that is not a whole number, which stops the mapping at
                // that entry.
                pair.Value.id = int.Parse(pair.Key);
            }
            foreach (KeyValuePair<string, GemOption> pair in options)
            {
                pair.Value.id = int.Parse(pair.Key);
            }
        }

        /// <summary>Null for an unknown id.</summary>
        public GemStats GetGemStats(int id)
        {
            GemStats stats;
            gems.TryGetValue(id.ToString(), out stats);
            return stats;
        }

        public GemOption GetGemOption(int id)
        {
            GemOption option;
            options.TryGetValue(id.ToString(), out option);
            return option;
        }
    }
}
