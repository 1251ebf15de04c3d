// The inventory rule for selling heroes: only heroes that stand in none of the player's teams.
using drataTo.Utils.Core;
using rot.main.story;

public class GetHeroWithOutTeam : IGetCollectDataRule
{
	public bool IsSuitableConditions(ICollectData collectData)
	{
		return Service.Get<UserTeam>().GetListTeamHaveHero(collectData.collectID).Count == 0;
	}
}
