/*
 * A popup that ranks joined-guild members by the damage they dealt to a guild boss. Show gets the
 * boss's max HP from the first mob spawn of the current DungeonData. It looks up the boss record
 * by dungeon id and sorts that record's damage dealers from highest to lowest. It then grows the
 * container with row prefabs when there are too few rows and fills one row per dealer whose member
 * is found. Rows beyond the dealers, or whose dealer or member is missing, are hidden.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuildBossDamageRankingPopup : BasePopup
{
    public GameObject btnClose;
    public UITable container;
    /// <summary>
    /// Starts empty, so the fill loop does nothing until rows have been collected from the
    /// container.
    /// </summary>
    rot.main.view.GuildBossDamageRankingItemView[] rankViews = new rot.main.view.GuildBossDamageRankingItemView[0];

    void Awake()
    {
        base.Awake();
        UIEventListener.Get(btnClose).onClick += Close;
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.Close;
    }

    public void Show(int dungeonId)
    {
        NGUITools.SetActive(gameObject, true);

        // get boss data
        rot.main.telvodexager.DungeonData dungeonData = drataTo.Utils.Core.Service.Get<rot.main.telvodexager.DungeonData>();
        // The boss is taken from index 0 of the mob spawns, which must be non-empty.
        int bossId = dungeonData.mobSpawns[0].id;
        int bossLv = dungeonData.mobSpawns[0].level;
        MonsterData bossData = new MonsterData(bossId, bossLv);

        // get boss info
        Assets.Scripts.net.model.userdata.Guild guild = drataTo.Utils.Core.Service.Get<UserData>().userGuildData.joinedGuild;
        rot.config.ScenarioGuildBossInfo bossInfo = drataTo.Utils.Core.Service.Get<ConfigManager>().GetScenarioGuildConfig().GetGuildBossInfoByDungeonId(dungeonId);
        Assets.Scripts.net.model.userdata.Boss boss = guild.GetWorld(bossInfo.worldId).GetBoss(bossInfo.id);

        // Max HP comes from a MonsterData built from the spawn's id and level and is truncated to
        // int. It is the divisor for each member's damage share.
        int maxHp = (int)bossData.GetBasicAbilities().maxHp;

        // Sorts the guild's own dmgDealers array in place, so its order stays changed after this
        // call.
        System.Array.Sort(boss.dmgDealers, new DamageDealerComparer());
        bool isNewContainer = false;
        int dmgDealersLength = boss.dmgDealers.Length;
        // The container only ever grows. Surplus rows from an earlier, larger list stay as
        // children and are hidden in the loop below.
        if (container.transform.childCount < dmgDealersLength)
        {
            isNewContainer = true;
            UnityEngine.GameObject rankItem = (UnityEngine.GameObject)UnityEngine.Resources.Load("GUIPrefabs/Guild/GuildBossDamageRankingItem");
            int addItems = dmgDealersLength - container.transform.childCount;
            for (int i = 0; i < addItems; i++)
            {
                NGUITools.AddChild(container.gameObject, rankItem);
            }
        }

        if (isNewContainer)
        {
            // Row views are re-collected only after children were added. The true argument
            // includes inactive rows, so hidden rows are reused.
            rankViews = container.GetComponentsInChildren<rot.main.view.GuildBossDamageRankingItemView>(true);
        }

        // Rank advances only for rows actually shown, so ranks stay consecutive when a dealer's
        // member is missing. For example, if members are found for dealers 0 and 2 but not 1,
        // those two show as ranks 1 and 2.
        int rank = 1;
        for (int i = 0; i < rankViews.Length; i++)
        {
            if (i < dmgDealersLength)
            {
                Assets.Scripts.net.model.userdata.BossDamageDealer bdm = boss.dmgDealers[i];
                Assets.Scripts.net.model.userdata.GuildMemberData member = guild.GetMemberData(bdm.userId);
                if (bdm != null && member != null)
                {
                    // The share is damage divided by max HP as a float. For example, 2500 damage
                    // against 10000 HP gives 0.25.
                    rankViews[i].Show(rank, bdm.DealtDamageSoFar, (float)bdm.DealtDamageSoFar / maxHp, member.displayName, UserTools.GetLevel(int.Parse(member.exp)), member.avatar);
                    rank++;
                }
                else
                {
                    rankViews[i].Hide();
                }
            }
            else
            {
                rankViews[i].Hide();
            }
        }

        // Re-lays out the table after rows were shown or hidden.
        container.Reposition();
    }

    private void Close(GameObject o)
    {
        Hide();
    }

}

/// <summary>
/// Orders BossDamageDealer objects for the non-generic Array.Sort. Comparing any other object type
/// yields null and throws on access.
/// </summary>
public class DamageDealerComparer : System.Collections.IComparer
{
    public int Compare(object x, object y)
    {
        Assets.Scripts.net.model.userdata.BossDamageDealer a = x as Assets.Scripts.net.model.userdata.BossDamageDealer;
        Assets.Scripts.net.model.userdata.BossDamageDealer b = y as Assets.Scripts.net.model.userdata.BossDamageDealer;
        // The negation makes the order descending. With 500 and 300, CompareTo returns 1, negated
        // to -1, so 500 sorts first.
        return -a.DealtDamageSoFar.CompareTo(b.DealtDamageSoFar);
    }
}
