// A team's heroes in its slots, as the dungeon briefing shows them; the team tab picks which team.
using drataTo.Utils.Core;
using rot.main.view;
using strange.extensions.mediation.impl;

public class TeamView : View
{
	public FormationCard[] cards;

	public void Init(InstantiateTeamViewParameter parameter)
	{
		OnChangeTab(parameter.team);
	}

	// An empty slot (-1) hides its card.
	public void OnChangeTab(Purpose team)
	{
		for (int i = 0; i < cards.Length; i++)
		{
			int collectID = Service.Get<UserTeam>().GetHeroCollectIdInSlot(team, i);
			NGUITools.SetActive(cards[i].gameObject, collectID != -1);
			if (collectID != -1) cards[i].Show(Service.Get<UserCollectData>().GetHeroCollectData(collectID));
		}
	}
}
