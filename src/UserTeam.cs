/*
 * Keeps the player's teams by Purpose and lets screens read and edit their hero slots, formation,
 * skill order and dungeon team. Every team accessor goes through GetTeamData, so asking about a
 * purpose that has no team yet adds an empty one to data. Each edit ends with NotifyObservers,
 * which calls only the observers that subscribed to that update type through AddObserver.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;

// All the player's teams by purpose. Changes made here are local; observers hear of them by
// UpdateType.
public class UserTeam : Observable<UserTeam>
{
    /// <summary>
    /// Filled by GetTeamData on first lookup, so DissmissAll and GetListTeamHaveHero only see teams
    /// that something has already looked up.
    /// </summary>
    public Dictionary<Purpose, TeamData> data = new Dictionary<Purpose, TeamData>();
    /// <summary>
    /// Maps each observer to the update types it subscribed to; because the types are a HashSet,
    /// adding the same type twice keeps one entry.
    /// </summary>
    private Dictionary<Observer<UserTeam>, HashSet<int>> observers = new Dictionary<Observer<UserTeam>, HashSet<int>>();

    /// <summary>A team the player has not set up yet is made empty.</summary>
    public TeamData GetTeamData(Purpose purpose)
    {
        TeamData team;
        // Adding the missing purpose here means later loops over data include it.
        if (!data.TryGetValue(purpose, out team))
        {
            team = new TeamData();
            team.Reset();
            team.teamId = purpose;
            data.Add(purpose, team);
        }
        return team;
    }

    public bool InTeam(Purpose purpose, int collectID)
    {
        return GetTeamData(purpose).HasHero(collectID);
    }

    public int GetSlotInTeam(Purpose purpose, int collectID)
    {
        // Array.IndexOf gives -1 when the hero sits in no slot of this team.
        return System.Array.IndexOf(GetTeamData(purpose).heroes, collectID);
    }

    public int GetHeroCollectIdInSlot(Purpose purpose, int slot)
    {
        return GetTeamData(purpose).GetHeroCollectId(slot);
    }

    public List<TeamData> GetListTeamHaveHero(int collectID)
    {
        List<TeamData> teams = new List<TeamData>();
        foreach (TeamData team in data.Values) if (team.HasHero(collectID)) teams.Add(team);
        return teams;
    }

    public void AddHeroToTeam(Purpose purpose, int slot, int collectID)
    {
        // The slot must be a valid index of heroes, or the array access throws.
        GetTeamData(purpose).heroes[slot] = collectID;
        NotifyObservers((int)UpdateType.TEAM_DATA);
    }

    public void DismissHeroInTeam(Purpose purpose, int collectID)
    {
        TeamData team = GetTeamData(purpose);
        // Only the first slot holding the hero is cleared to -1, which marks an empty slot;
        // observers are told even when the hero was not found.
        int slot = System.Array.IndexOf(team.heroes, collectID);
        if (slot >= 0) team.heroes[slot] = -1;
        NotifyObservers((int)UpdateType.TEAM_DATA);
    }

    /// <summary>Takes the hero out of every team.</summary>
    public void DissmissAll(int collectID)
    {
        foreach (TeamData team in data.Values)
        {
            int slot = System.Array.IndexOf(team.heroes, collectID);
            if (slot >= 0) team.heroes[slot] = -1;
        }
        NotifyObservers((int)UpdateType.TEAM_DATA);
    }

    /// <summary>Swaps the heroes of two slots; their skill orders stay with the slots.</summary>
    public void SwapHeroInTeam(Purpose purpose, int source, int destination)
    {
        int[] heroes = GetTeamData(purpose).heroes;
        // Example: with heroes {5, 7, 9}, source 0 and destination 2 give {9, 7, 5}.
        int hero = heroes[source];
        heroes[source] = heroes[destination];
        heroes[destination] = hero;
        NotifyObservers((int)UpdateType.TEAM_DATA);
    }

    public void ChangeTeamFormation(Purpose purpose, int formationID)
    {
        GetTeamData(purpose).formationID = formationID;
        NotifyObservers((int)UpdateType.CHANGE_TEAM_FORMATION);
    }

    public void ChangeDungeonTeamID(Purpose purpose)
    {
        // The dungeon team is stored on UserData, but this class's observers are the ones told of
        // the change.
        Service.Get<UserData>().dungeonTeamID = purpose;
        NotifyObservers((int)UpdateType.CHANGE_SCENARIO_TEAM);
    }

    public void ResetSkillPriorityToDefault(Purpose purpose)
    {
        TeamData team = GetTeamData(purpose);
        // The default order gives slot i priority i, so the skill orders become {0, 1, 2, ...} up
        // to TeamData.SLOTS.
        for (int i = 0; i < TeamData.SLOTS; i++) team.skillOrders[i] = i;
        NotifyObservers((int)UpdateType.SKILL_PRIORITY);
    }

    public void NotifyFormationEnhance()
    {
        NotifyObservers((int)UpdateType.ENHANCE_TEAM_FORMATION);
    }

    /// <summary>A manager holding the team with its formation's buffs, as the formation screens use it.</summary>
    public TeamWithFormationBuffTelvoDexager GenerateTeamWithFormationBuff(Purpose purpose)
    {
        TeamData team = GetTeamData(purpose);
        TeamWithFormationBuffTelvoDexager manager = new TeamWithFormationBuffTelvoDexager();
        manager.ChangeTeam(team.GetHeroData(), team.GetListSlotHaveHero(), team.GetSkillOrders(), team.formationID, FormationTools.GetCurrentUserFormationEnhanceLv(team.formationID));
        return manager;
    }

    public void AddObserver(Observer<UserTeam> observer, int type)
    {
        HashSet<int> types;
        if (!observers.TryGetValue(observer, out types))
        {
            types = new HashSet<int>();
            observers.Add(observer, types);
        }
        types.Add(type);
    }

    public void RemoveObserver(Observer<UserTeam> observer)
    {
        observers.Remove(observer);
    }

    public void NotifyObservers(int type)
    {
        // Iterating over a copy lets an observer add or remove observers inside UpdateObserver; an
        // observer added during the loop is not called in this round.
        foreach (KeyValuePair<Observer<UserTeam>, HashSet<int>> pair in new List<KeyValuePair<Observer<UserTeam>, HashSet<int>>>(observers))
        {
            if (pair.Value.Contains(type)) pair.Key.UpdateObserver(this, type);
        }
    }
}
