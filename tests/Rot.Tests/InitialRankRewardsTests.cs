/*
 * Adds one rank row and two reward rows, all for rank 7, to the live second-arena config, and
 * swaps in fresh arena data for the user. It then enables a container that holds an empty table.
 * Enabling the container fills the table with row views; the test reads the first row, then
 * enables it again with no best rank. The finally block removes the added entries and restores the
 * user's data even when an assertion fails.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using rot.telvoDexager;
using UnityEngine;
using Xunit;

// The second arena's initial rank-reward table: one row per top-grade rank, claimed at or above the best rank.
[Collection("game")]
public class InitialRankRewardsTests
{
    public InitialRankRewardsTests(GameFixture game)
    {
    }

    [Fact]
    public void EnablingTheTableShowsATopGradeRankRowWithItsRewardsAndClaimMark()
    {
        SecondArenaConfig config = Service.Get<ConfigManager>().GetSecondArenaConfig();
        UserData user = Service.Get<UserData>();
        Assets.Scripts.net.model.userdata.UserSecondArenaData arena = user.userSecondArenaData;
        user.userSecondArenaData = new Assets.Scripts.net.model.userdata.UserSecondArenaData();
        // The rank and reward rows are linked by rank 7. The arenaPoint of 1200 is expected to
        // appear as "1200+", and the two reward quantities become the gp and gem labels.
        config.ranks["t13"] = new SecondArenaConfigRanksItem { id = 900, rank = 7, name = "GOLD", gradeOfRank = 3, arenaPoint = 1200 };
        config.newRankRewards["t13a"] = new SecondArenaConfigNewRankRewardsItem { id = 900, rank = 7, type = "gp", quantity = 30 };
        config.newRankRewards["t13b"] = new SecondArenaConfigNewRankRewardsItem { id = 901, rank = 7, type = "gem", quantity = 15 };
        GameObject go = new GameObject("InitialRankRewards");
        try
        {
            // With a best rank of 5, the row for rank 7 is expected to show its claim mark.
            user.userSecondArenaData.highestRank = 5;
            go.SetActive(false);
            // The component is added while the object is inactive, so the table can be assigned
            // before the enable-time fill runs.
            InitialRankRewardsContainer container = go.AddComponent<InitialRankRewardsContainer>();
            container.table = new GameObject("table").AddComponent<UITable>();
            container.table.transform.parent = go.transform;
            go.SetActive(true);
            InitialRankRewardsRowView[] rows = container.table.GetComponentsInChildren<InitialRankRewardsRowView>(true);
            // The table always holds 50 row views, but only the first, the added rank-7 row, is
            // expected to be active.
            Assert.Equal(50, rows.Length);
            Assert.True(rows[0].gameObject.activeSelf);
            Assert.False(rows[1].gameObject.activeSelf);
            Assert.Equal("1200+", rows[0].lb_rankPoint.text);
            // This is the sprite name expected for the added row with rank 7 and grade 3.
            Assert.Equal("73", rows[0].sp_rank.spriteName);
            Assert.Equal("30", rows[0].lb_gp.text);
            Assert.Equal("15", rows[0].lb_gem.text);
            Assert.True(rows[0].wg_claim.activeSelf);

            user.userSecondArenaData.highestRank = -1; // no rank yet: nothing is claimed
            go.SetActive(false);
            // Deactivating and reactivating the container runs the fill again with the new best
            // rank.
            go.SetActive(true);
            Assert.False(rows[0].wg_claim.activeSelf);
        }
        finally
        {
            Object.Destroy(go);
            config.ranks.Remove("t13");
            config.newRankRewards.Remove("t13a");
            config.newRankRewards.Remove("t13b");
            user.userSecondArenaData = arena;
        }
    }
}
