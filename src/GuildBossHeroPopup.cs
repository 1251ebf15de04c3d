/*
 * Sets up the shared hero-and-item popup for the guild boss. The resources panel shows gold, gem
 * and GC under the guild boss title, and its back action returns to the previous popup. The team
 * view and the team purpose both use the guild-boss kind.
 */
using rot.main.view;
public class GuildBossHeroPopup : HeroAndItemPopup 
{	
	protected override InstantiateUserResourcesPanelParameter GetInstantiateUserResourcesPanelParameter ()
	{
		// The back callback wraps BackPopup so the resources panel can run it as an EventDelegate.
		EventDelegate onBack = new EventDelegate (() => 
		{			
			BackPopup ();
		});

		return new InstantiateUserResourcesPanelParameter(gameObject, 
			new UpdateType[]{ UpdateType.GOLD, UpdateType.GEM, UpdateType.GC }, 
			LocalizationText.GUILD_BOSS, 
			onBack, 
			UserResourcesLeftCornerType.None);
	}
	
	protected override InstantiateTeamViewParameter GetInstantiateTeamViewParameter ()
	{
		// Passes GetTeam() so the team view and the team purpose stay on the same Purpose value.
		return new InstantiateTeamViewParameter(teamContainer.gameObject, GetTeam(),TeamViewType.GUILD_BOSS, true);
	}
	
	protected override Purpose GetTeam ()
	{
		Purpose purpose = Purpose.GUILD_BOSS;
		return purpose;
	}
}
