using drataTo.Utils.Core;

// The skill-priority screen's state: the team shown and the skill order picked to move; picking
// a target order swaps the two slots' orders.
public class ChangeSkillPrioritySaveUIData
{
    private TeamData team;
    private int mainSkillOrderIndex = -1;

    public ChangeSkillPrioritySaveUIData()
    {
        Service.Set(this);
    }

    public void SetTeamSelect(TeamData team)
    {
        this.team = team;
        mainSkillOrderIndex = -1;
    }

    public void SetMainSkillPriorityIndex(int order)
    {
        mainSkillOrderIndex = order;
    }

    public int GetMainSkillOrderIndex()
    {
        return mainSkillOrderIndex;
    }

    public void SetTargetSkillPriorityIndex(int order)
    {
        if (team == null || mainSkillOrderIndex < 0 || order == mainSkillOrderIndex) return;
        int main = System.Array.IndexOf(team.skillOrders, mainSkillOrderIndex);
        int target = System.Array.IndexOf(team.skillOrders, order);
        if (main < 0 || target < 0) return;
        team.skillOrders[main] = order;
        team.skillOrders[target] = mainSkillOrderIndex;
        mainSkillOrderIndex = order;
        Service.Get<UserTeam>().NotifyObservers((int)UpdateType.SKILL_PRIORITY);
    }
}
