/*
 * Serves arena rank data: it finds the rank nearest a player's points, filters new-rank and
 * end-of-season rewards by rank, and builds display data for reward lists. The display builders
 * skip ranks whose name contains "amateur", turn reward types gem, gp and clover into ItemInfo
 * entries, and order entries by arena points from highest to lowest. Two of the builders pair
 * entries into two-column rows and store the result in a public field; the other two return flat
 * lists. MapValue does nothing, and the rank cache is built on the first lookup.
 */
using System;
using System.Collections.Generic;
using rot.telvoDexager;
using rot.net.model;

namespace rot.config
{
    public class SecondArenaConfig : IConfig
    {
        public Dictionary<string, SecondArenaConfigRanksItem> ranks = new Dictionary<string, SecondArenaConfigRanksItem>();

        public Dictionary<string, SecondArenaConfigNewRankRewardsItem> newRankRewards = new Dictionary<string, SecondArenaConfigNewRankRewardsItem>();

        public Dictionary<string, SecondArenaConfigEndSeasonRewardsItem> endSeasonRewards = new Dictionary<string, SecondArenaConfigEndSeasonRewardsItem>();

        /// <summary>
        /// GetNewRankRewardsData replaces this with a new list on every call and returns that same
        /// instance.
        /// </summary>
        public List<WrapContentData> list2ColumnInitilReward;

        /// <summary>
        /// GetEndSeasonRewardsData replaces and returns this on every call.
        /// </summary>
        public List<WrapContentData> list2ColumnSeasonalReward;

        /// <summary>
        /// Snapshot of the ranks values in dictionary enumeration order, filled once by ResetCache;
        /// later changes to ranks are not seen.
        /// </summary>
        private List<SecondArenaConfigRanksItem> cache;

        private void ResetCache()
        {
            // Builds the cache only while it is null; after the first call this does nothing.
            if (this.cache == null)
            {
                this.cache = new List<SecondArenaConfigRanksItem>();
                foreach (KeyValuePair<string, SecondArenaConfigRanksItem> keyValuePair in this.ranks)
                {
                    this.cache.Add(keyValuePair.Value);
                }
            }
        }

        public SecondArenaConfigRanksItem GetRankNearBy(int leaderBoardRank, int arenaPoint)
        {
            this.ResetCache();
            SecondArenaConfigRanksItem result = new SecondArenaConfigRanksItem();
            // cache[0] is the fallback when no rank qualifies; with an empty ranks table this
            // indexer throws ArgumentOutOfRangeException.
            result = this.cache[0];
            // Starting bound for the gap, so a rank more than 9999999 points below the player is
            // never picked.
            int num = 9999999;
            foreach (SecondArenaConfigRanksItem secondArenaConfigRanksItem in this.cache)
            {
                // A candidate must contain the leaderboard rank and need no more points than the
                // player has, and the smallest gap wins. With 1500 points and qualifying ranks at
                // 1000, 1400 and 1600, the 1600 rank is excluded and 1400 wins with a gap of 100.
                if (secondArenaConfigRanksItem.IsInRank(leaderBoardRank))
                {
                    if (secondArenaConfigRanksItem.arenaPoint <= arenaPoint)
                    {
                        // Because the test is <=, an equal gap replaces the earlier pick, so ties
                        // go to the rank enumerated last.
                        if (arenaPoint - secondArenaConfigRanksItem.arenaPoint <= num)
                        {
                            result = secondArenaConfigRanksItem;
                            num = arenaPoint - secondArenaConfigRanksItem.arenaPoint;
                        }
                    }
                }
            }
            return result;
        }

        public List<SecondArenaConfigNewRankRewardsItem> GetNewRankReward(int rank)
        {
            List<SecondArenaConfigNewRankRewardsItem> list = new List<SecondArenaConfigNewRankRewardsItem>();
            // Collects every new-rank reward whose rank equals the argument, in dictionary order;
            // the list is empty when none match.
            foreach (KeyValuePair<string, SecondArenaConfigNewRankRewardsItem> keyValuePair in this.newRankRewards)
            {
                if (rank == keyValuePair.Value.rank)
                {
                    list.Add(keyValuePair.Value);
                }
            }
            return list;
        }

        public List<SecondArenaConfigEndSeasonRewardsItem> GetEndSeasonReward(int rank)
        {
            List<SecondArenaConfigEndSeasonRewardsItem> list = new List<SecondArenaConfigEndSeasonRewardsItem>();
            // Rank 0 returns an empty list without scanning.
            if (rank != 0)
            {
                foreach (KeyValuePair<string, SecondArenaConfigEndSeasonRewardsItem> keyValuePair in this.endSeasonRewards)
                {
                    if (rank == keyValuePair.Value.rank)
                    {
                        list.Add(keyValuePair.Value);
                    }
                }
            }
            return list;
        }

        public List<WrapContentData> GetNewRankRewardsData()
        {
            List<WrapContentData> list = new List<WrapContentData>();
            // The field is replaced before building, so a list returned by an earlier call keeps
            // its old rows.
            this.list2ColumnInitilReward = new List<WrapContentData>();
            foreach (KeyValuePair<string, SecondArenaConfigRanksItem> keyValuePair in this.ranks)
            {
                // ToLower makes the "amateur" check case-insensitive; a null name throws
                // NullReferenceException.
                if (!keyValuePair.Value.name.ToLower().Contains("amateur"))
                {
                    SecondArenaRewardInitialUserData secondArenaRewardInitialUserData = new SecondArenaRewardInitialUserData();
                    secondArenaRewardInitialUserData.rank = keyValuePair.Value.rank;
                    secondArenaRewardInitialUserData.rankicon = keyValuePair.Value.arenaKey;
                    secondArenaRewardInitialUserData.rankcall = keyValuePair.Value.name;
                    secondArenaRewardInitialUserData.arenapoint = keyValuePair.Value.arenaPoint;
                    // Rewards are matched on rank alone here, so every gradeOfRank entry of the
                    // same rank receives the same reward items.
                    foreach (KeyValuePair<string, SecondArenaConfigNewRankRewardsItem> keyValuePair2 in this.newRankRewards)
                    {
                        if (keyValuePair2.Value.rank == keyValuePair.Value.rank)
                        {
                            ItemInfo itemInfo = new ItemInfo();
                            // Only gem, gp and clover set a type; any other string leaves
                            // itemInfo.type as ItemInfo initializes it, while the quantity is
                            // still copied.
                            switch (keyValuePair2.Value.type.ToLower())
                            {
                                case "gem":
                                    itemInfo.type = ItemInfo.Type.Gem;
                                    break;
                                case "gp":
                                    itemInfo.type = ItemInfo.Type.Gp;
                                    break;
                                case "clover":
                                    itemInfo.type = ItemInfo.Type.Clover;
                                    break;
                            }
                            itemInfo.quantity = keyValuePair2.Value.quantity;
                            secondArenaRewardInitialUserData.items.Add(itemInfo);
                        }
                    }
                    list.Add(secondArenaRewardInitialUserData);
                    // Sorting after each add gives the same final ordering as one sort at the end:
                    // highest arenapoint first.
                    list.Sort(new Comparison<WrapContentData>(this.InitialRewardComparer));
                }
            }
            // Pairs entries into rows of two; with five entries the rows hold entries 0 and 1, 2
            // and 3, then 4 alone in column 1.
            for (int i = 0; i < list.Count; i += 2)
            {
                SecondArenaRewardInitialUserData2Column secondArenaRewardInitialUserData2Column = new SecondArenaRewardInitialUserData2Column();
                // The as cast returns the stored object because every entry in list was created as
                // SecondArenaRewardInitialUserData.
                secondArenaRewardInitialUserData2Column.MapValue(1, list[i] as SecondArenaRewardInitialUserData);
                if (i + 1 < list.Count)
                {
                    secondArenaRewardInitialUserData2Column.MapValue(2, list[i + 1] as SecondArenaRewardInitialUserData);
                }
                this.list2ColumnInitilReward.Add(secondArenaRewardInitialUserData2Column);
            }
            return this.list2ColumnInitilReward;
        }

        public List<SecondArenaRewardInitialUserData> GetNewRankRewardsData2()
        {
            List<SecondArenaRewardInitialUserData> list = new List<SecondArenaRewardInitialUserData>();
            foreach (KeyValuePair<string, SecondArenaConfigRanksItem> keyValuePair in this.ranks)
            {
                if (!keyValuePair.Value.name.ToLower().Contains("amateur"))
                {
                    // Only ranks with gradeOfRank 3 are listed here, unlike in
                    // GetNewRankRewardsData.
                    if (keyValuePair.Value.gradeOfRank == 3)
                    {
                        SecondArenaRewardInitialUserData secondArenaRewardInitialUserData = new SecondArenaRewardInitialUserData();
                        secondArenaRewardInitialUserData.rank = keyValuePair.Value.rank;
                        secondArenaRewardInitialUserData.rankicon = keyValuePair.Value.arenaKey;
                        secondArenaRewardInitialUserData.rankcall = keyValuePair.Value.name;
                        secondArenaRewardInitialUserData.arenapoint = keyValuePair.Value.arenaPoint;
                        list.Add(secondArenaRewardInitialUserData);
                        // The method group converts to
                        // Comparison<SecondArenaRewardInitialUserData> because delegate parameter
                        // types may be more derived than the method's.
                        list.Sort(new Comparison<SecondArenaRewardInitialUserData>(this.InitialRewardComparer));
                    }
                }
            }
            // Rewards are attached after sorting and matched on rank only.
            foreach (SecondArenaRewardInitialUserData secondArenaRewardInitialUserData2 in list)
            {
                foreach (KeyValuePair<string, SecondArenaConfigNewRankRewardsItem> keyValuePair2 in this.newRankRewards)
                {
                    if (keyValuePair2.Value.rank == secondArenaRewardInitialUserData2.rank)
                    {
                        ItemInfo itemInfo = new ItemInfo();
                        switch (keyValuePair2.Value.type.ToLower())
                        {
                            case "gem":
                                itemInfo.type = ItemInfo.Type.Gem;
                                break;
                            case "gp":
                                itemInfo.type = ItemInfo.Type.Gp;
                                break;
                            case "clover":
                                itemInfo.type = ItemInfo.Type.Clover;
                                break;
                        }
                        itemInfo.quantity = keyValuePair2.Value.quantity;
                        secondArenaRewardInitialUserData2.items.Add(itemInfo);
                    }
                }
            }
            return list;
        }

        private int SeasonalRewardComparer(WrapContentData a, WrapContentData b)
        {
            // The as casts give null for other WrapContentData types, and the comparison then
            // throws NullReferenceException.
            SecondArenaRewardSeasonalUserData secondArenaRewardSeasonalUserData = a as SecondArenaRewardSeasonalUserData;
            SecondArenaRewardSeasonalUserData secondArenaRewardSeasonalUserData2 = b as SecondArenaRewardSeasonalUserData;
            // Comparing b to a sorts descending, so an entry with 2000 points comes before one
            // with 1500.
            return secondArenaRewardSeasonalUserData2.arenapoint.CompareTo(secondArenaRewardSeasonalUserData.arenapoint);
        }

        private int InitialRewardComparer(WrapContentData a, WrapContentData b)
        {
            SecondArenaRewardInitialUserData secondArenaRewardInitialUserData = a as SecondArenaRewardInitialUserData;
            SecondArenaRewardInitialUserData secondArenaRewardInitialUserData2 = b as SecondArenaRewardInitialUserData;
            // Same descending order by arenapoint, for initial-reward entries.
            return secondArenaRewardInitialUserData2.arenapoint.CompareTo(secondArenaRewardInitialUserData.arenapoint);
        }

        public List<WrapContentData> GetEndSeasonRewardsData()
        {
            List<WrapContentData> list = new List<WrapContentData>();
            this.list2ColumnSeasonalReward = new List<WrapContentData>();
            foreach (KeyValuePair<string, SecondArenaConfigRanksItem> keyValuePair in this.ranks)
            {
                if (!keyValuePair.Value.name.ToLower().Contains("amateur"))
                {
                    // Seasonal entries get only icon, name and points here; the rank value is not
                    // copied.
                    SecondArenaRewardSeasonalUserData secondArenaRewardSeasonalUserData = new SecondArenaRewardSeasonalUserData();
                    secondArenaRewardSeasonalUserData.rankicon = keyValuePair.Value.arenaKey;
                    secondArenaRewardSeasonalUserData.rankcall = keyValuePair.Value.name;
                    secondArenaRewardSeasonalUserData.arenapoint = keyValuePair.Value.arenaPoint;
                    foreach (KeyValuePair<string, SecondArenaConfigEndSeasonRewardsItem> keyValuePair2 in this.endSeasonRewards)
                    {
                        // End-of-season rewards must match both rank and gradeOfRank, so each
                        // grade within a rank gets its own reward set.
                        if (keyValuePair2.Value.rank == keyValuePair.Value.rank && keyValuePair2.Value.gradeOfRank == keyValuePair.Value.gradeOfRank)
                        {
                            ItemInfo itemInfo = new ItemInfo();
                            switch (keyValuePair2.Value.type.ToLower())
                            {
                                case "gem":
                                    itemInfo.type = ItemInfo.Type.Gem;
                                    break;
                                case "gp":
                                    itemInfo.type = ItemInfo.Type.Gp;
                                    break;
                                case "clover":
                                    itemInfo.type = ItemInfo.Type.Clover;
                                    break;
                            }
                            itemInfo.quantity = keyValuePair2.Value.quantity;
                            secondArenaRewardSeasonalUserData.items.Add(itemInfo);
                        }
                    }
                    // sortItems runs after every reward is attached, so it sees the complete item
                    // list.
                    secondArenaRewardSeasonalUserData.sortItems();
                    list.Add(secondArenaRewardSeasonalUserData);
                    // Re-sorted after each add, ending with the highest arenapoint first.
                    list.Sort(new Comparison<WrapContentData>(this.SeasonalRewardComparer));
                }
            }
            // Same two-column pairing as GetNewRankRewardsData; an odd count leaves the last row
            // with only column 1 filled.
            for (int i = 0; i < list.Count; i += 2)
            {
                SecondArenaRewardSeasonalUserData2Column secondArenaRewardSeasonalUserData2Column = new SecondArenaRewardSeasonalUserData2Column();
                secondArenaRewardSeasonalUserData2Column.MapValue(1, list[i] as SecondArenaRewardSeasonalUserData);
                if (i + 1 < list.Count)
                {
                    secondArenaRewardSeasonalUserData2Column.MapValue(2, list[i + 1] as SecondArenaRewardSeasonalUserData);
                }
                this.list2ColumnSeasonalReward.Add(secondArenaRewardSeasonalUserData2Column);
            }
            return this.list2ColumnSeasonalReward;
        }

        public List<SecondArenaRewardSeasonalUserData> GetEndSeasonRewardsItems()
        {
            List<SecondArenaRewardSeasonalUserData> list = new List<SecondArenaRewardSeasonalUserData>();
            foreach (KeyValuePair<string, SecondArenaConfigRanksItem> keyValuePair in this.ranks)
            {
                if (!keyValuePair.Value.name.ToLower().Contains("amateur"))
                {
                    SecondArenaRewardSeasonalUserData secondArenaRewardSeasonalUserData = new SecondArenaRewardSeasonalUserData();
                    secondArenaRewardSeasonalUserData.rankicon = keyValuePair.Value.arenaKey;
                    secondArenaRewardSeasonalUserData.rankcall = keyValuePair.Value.name;
                    secondArenaRewardSeasonalUserData.arenapoint = keyValuePair.Value.arenaPoint;
                    // This variant also copies leaderBoardRank, and it returns the flat sorted
                    // list without building rows.
                    secondArenaRewardSeasonalUserData.leaderBoardRank = keyValuePair.Value.leaderBoardRank;
                    foreach (KeyValuePair<string, SecondArenaConfigEndSeasonRewardsItem> keyValuePair2 in this.endSeasonRewards)
                    {
                        if (keyValuePair2.Value.rank == keyValuePair.Value.rank && keyValuePair2.Value.gradeOfRank == keyValuePair.Value.gradeOfRank)
                        {
                            ItemInfo itemInfo = new ItemInfo();
                            switch (keyValuePair2.Value.type.ToLower())
                            {
                                case "gem":
                                    itemInfo.type = ItemInfo.Type.Gem;
                                    break;
                                case "gp":
                                    itemInfo.type = ItemInfo.Type.Gp;
                                    break;
                                case "clover":
                                    itemInfo.type = ItemInfo.Type.Clover;
                                    break;
                            }
                            itemInfo.quantity = keyValuePair2.Value.quantity;
                            secondArenaRewardSeasonalUserData.items.Add(itemInfo);
                        }
                    }
                    secondArenaRewardSeasonalUserData.sortItems();
                    list.Add(secondArenaRewardSeasonalUserData);
                    list.Sort(new Comparison<SecondArenaRewardSeasonalUserData>(this.SeasonalRewardComparer));
                }
            }
            return list;
        }

        /// <summary>
        /// Nothing is precomputed; ResetCache builds the rank cache on first use.
        /// </summary>
        public void MapValue()
        {
        }
    }
}
