/*
 * Holds elite-mode settings keyed by id, plus the display order of quest keys. GetEliteModeInfo
 * builds an entry's quest list from its parallel questKey and questValue arrays. It then sorts
 * that list with a comparer that reads quest order from the EliteModeConfig held by ConfigManager,
 * not from this instance. Every quest key in use needs a questOrder entry, or sorting throws.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;

namespace rot.config {
    public class EliteModeConfig : IConfig {
        public Dictionary<string, EliteModeInfo> info = new Dictionary<string, EliteModeInfo> ();

        public Dictionary<string, EliteModeQuestOrder> questOrder = new Dictionary<string, EliteModeQuestOrder> ();

        public EliteModeConfig () {

        }

        /// <summary>
        /// Regenerates quests on every call: repeated calls add no duplicates and only re-sort.
        /// Unknown ids give null.
        /// </summary>
        public EliteModeInfo GetEliteModeInfo (int eliteModeID) {
            EliteModeInfo eliteInfo = null;
            info.TryGetValue (eliteModeID.ToString (), out eliteInfo);
            if(eliteInfo != null) {
                eliteInfo.GenerateQuest ();
            }

            return eliteInfo;
        }

        /// <summary>
        /// Indexer lookup, so a key without a questOrder entry throws KeyNotFoundException.
        /// </summary>
        public EliteModeQuestOrder GetQuestOrder (EliteModeQuestKey key) {
            return questOrder[((int) key).ToString ()];
        }

        public void MapValue () { }
    }

    public class EliteModeInfo {
        public int id { get; set; }
        public int[] questKey { get; set; }
        public double[] questValue { get; set; }

        public double mobStatsMul { get; set; }

        public List<EliteModeQuestInfo> questInfo = new List<EliteModeQuestInfo> ();

        public EliteModeInfo () {
        }

        /// <summary>
        /// questValue must be at least as long as questKey. A key repeated in questKey keeps only
        /// its first value, because ContainsQuestKey also sees entries added earlier in this loop.
        /// </summary>
        public void GenerateQuest () {
            for (int i = 0; i < questKey.Length; i++) {
                if (!ContainsQuestKey ((EliteModeQuestKey) questKey[i])) {
                    questInfo.Add (new EliteModeQuestInfo(questKey[i], questValue[i]));
                }
            }

            QuickSort sorter = new QuickSort(new EliteModeQuestComparer());
            sorter.Sort(questInfo);
        }

        public bool ContainsQuestKey (EliteModeQuestKey key) {
            for (int i = 0; i < questInfo.Count; i++) {
                if (questInfo[i].key == key) {
                    return true;
                }
            }

            return false;
        }

        public EliteModeQuestInfo GetQuestInfo (EliteModeQuestKey key) {
            for (int i = 0; i < questInfo.Count; i++) {
                if (questInfo[i].key == key) {
                    return questInfo[i];
                }
            }

            return null;
        }
    }

    public class EliteModeQuestOrder {

        public EliteModeQuestOrder () {

        }

        public int questKey { get; set; }

        public int order { get; set; }
    }

    public class EliteModeQuestInfo {
        public EliteModeQuestKey key;
        public double value;

        public EliteModeQuestInfo (int key, double value) {
            this.key = (EliteModeQuestKey) key;
            this.value = value;
        }
    }

    public class EliteModeQuestComparer : System.Collections.IComparer
    {
        public EliteModeQuestComparer() {

        }

        /// <summary>
        /// Orders by each key's order value, ascending; the config is fetched again on every
        /// comparison.
        /// </summary>
        public int Compare (object x, object y) {
            EliteModeQuestInfo a = x as EliteModeQuestInfo;
            EliteModeQuestInfo b = y as EliteModeQuestInfo;

            EliteModeConfig config = Service.Get<ConfigManager>().GetEliteModeConfig();
            
            EliteModeQuestOrder orderA = config.GetQuestOrder(a.key);
            EliteModeQuestOrder orderB = config.GetQuestOrder(b.key);

            return orderA.order.CompareTo(orderB.order);
        }
    }
}
