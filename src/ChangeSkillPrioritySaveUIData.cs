// The skill-priority screen: the team shown, and the skill order picked first; picking a second one
// swaps the two heroes' places in the casting order.
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class ChangeSkillPrioritySaveUIData
{
	TeamData team;
	int mainSkillOrderIndex = -1;

	public ChangeSkillPrioritySaveUIData()
	{
		Service.Set(this);
	}

	public void SetTeamSelect(TeamData teamData)
	{
		team = teamData;
		mainSkillOrderIndex = -1;
	}

	public int GetMainSkillOrderIndex()
	{
		return mainSkillOrderIndex;
	}

	// The picked order waits for the one to swap with.
	public void SetMainSkillPriorityIndex(int skillOrder)
	{
		mainSkillOrderIndex = skillOrder;
		Service.Get<SignalManager>().changeUiToChangeSkilPrioritySignal.Dispatch(true);
	}

	public void SetTargetSkillPriorityIndex(int skillOrder)
	{
		int mainSlot = team.GetHeroInSkillOrder(mainSkillOrderIndex), targetSlot = team.GetHeroInSkillOrder(skillOrder);
		if (mainSlot >= 0 && targetSlot >= 0 && mainSlot != targetSlot)
		{
			team.skillOrders[mainSlot] = skillOrder;
			team.skillOrders[targetSlot] = mainSkillOrderIndex;
			Service.Get<UserTeam>().NotifyObservers((int)UpdateType.SKILL_PRIORITY);
		}
		mainSkillOrderIndex = -1;
		Service.Get<SignalManager>().changeUiToChangeSkilPrioritySignal.Dispatch(false);
	}
}
