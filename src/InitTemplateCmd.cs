/*
 * Registers ten named entity templates on the EntityWorld from Service, such as "Mob" and "Boss",
 * so entities can later be created by template name.
 */
using strange.extensions.command.impl;
using Artemis;
using drataTo.Utils.Core;

public class InitTemplateCmd : Command
{
	public InitTemplateCmd ()
	{
	}

	public override void Execute() {						
		// The EntityWorld must already be registered. A null world makes the first
		// SetEntityTemplate throw.
		EntityWorld world = Service.Get<EntityWorld>();
		
		world.SetEntityTemplate("Member", new MemberTemplate());
		world.SetEntityTemplate("Leader", new LeaderTemplate());
		world.SetEntityTemplate("Mob", new MonsterTemplate());
		world.SetEntityTemplate("Boss", new BossTemplate());
		world.SetEntityTemplate("MiniBoss", new MiniBossTemplate());
		world.SetEntityTemplate("Swapper", new SwapperTemplate());
		world.SetEntityTemplate("Arena", new ArenaEntityTemplate());
		world.SetEntityTemplate("Portal", new PortalTemplate());
		world.SetEntityTemplate("Chest", new ChestTemplate());
		world.SetEntityTemplate("Obstacle", new ObstacleTemplate());
	}
}
