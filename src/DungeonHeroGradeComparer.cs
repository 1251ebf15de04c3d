// Orders heroes for a dungeon team: members of the purpose's team first, then higher grade first;
// remaining ties go to the next comparer when one is given.
using drataTo.Utils.Core;

public class DungeonHeroGradeComparer : CollectDataComparer
{
	private CollectDataComparer next;
	private Purpose purpose;

	public DungeonHeroGradeComparer(CollectDataComparer next, Purpose purpose)
	{
		this.next = next;
		this.purpose = purpose;
	}

	public override int Compare(ICollectData x, ICollectData y)
	{
		UserTeam team = Service.Get<UserTeam>();
		int result = team.InTeam(purpose, y.collectID).CompareTo(team.InTeam(purpose, x.collectID));
		if (result == 0) result = Grade(y).CompareTo(Grade(x));
		return result != 0 || next == null ? result : next.Compare(x, y);
	}

	static int Grade(ICollectData hero)
	{
		return Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(hero.ID).grade;
	}
}
