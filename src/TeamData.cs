using System.Collections.Generic;
using drataTo.Utils.Core;

// One of the player's teams: five slots holding hero collect ids (-1 empty), the order in which
// each slot's skill fires, and the formation.
public class TeamData
{
    public const int SLOTS = 5;
    public Purpose teamId;
    public int formationID = 1;
    public int[] heroes = new int[SLOTS];
    public int[] skillOrders = new int[SLOTS];

    /// <summary>Empties every slot and gives slot i skill order i.</summary>
    public void Reset()
    {
        for (int i = 0; i < SLOTS; i++)
        {
            heroes[i] = -1;
            skillOrders[i] = i;
        }
    }

    public int GetHeroCollectId(int slot)
    {
        return heroes[slot];
    }

    public List<int> GetTeamCollectID()
    {
        return new List<int>(heroes);
    }

    public int GetSkillOrderWithSlot(int slot)
    {
        return skillOrders[slot];
    }

    /// <summary>The slot whose skill fires at the given order, or -1.</summary>
    public int GetHeroInSkillOrder(int order)
    {
        return System.Array.IndexOf(skillOrders, order);
    }

    public List<int> GetListSlotHaveHero()
    {
        List<int> slots = new List<int>();
        for (int i = 0; i < SLOTS; i++) if (heroes[i] != -1) slots.Add(i);
        return slots;
    }

    /// <summary>The skill order of each slot that holds a hero, in slot order.</summary>
    public List<int> GetSkillOrders()
    {
        List<int> orders = new List<int>();
        for (int i = 0; i < SLOTS; i++) if (heroes[i] != -1) orders.Add(skillOrders[i]);
        return orders;
    }

    /// <summary>The heroes of the filled slots, in slot order.</summary>
    public List<HeroData> GetHeroData()
    {
        List<HeroData> list = new List<HeroData>();
        UserCollectData collect = Service.Get<UserCollectData>();
        for (int i = 0; i < SLOTS; i++)
        {
            HeroCollectData hero = heroes[i] == -1 ? null : collect.GetHeroCollectData(heroes[i]);
            if (hero != null) list.Add(hero.GetHeroData());
        }
        return list;
    }

    public bool HasHero(int collectID)
    {
        return System.Array.IndexOf(heroes, collectID) >= 0;
    }
}
