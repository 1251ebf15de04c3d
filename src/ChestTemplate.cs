// Builds a dungeon's chest: an enemy-side entity that stands still until broken open.
using Artemis;
using rot.main.components;

public class ChestTemplate : BaseMonsterTemplate
{
	protected override void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
	{
		base.onBuild(entity, baseHeroTemplateArgs);
		entity.GetComponent<AgentComponent>().SetTimeHorizon(0);
		entity.GetComponent<AgentComponent>().agent.maxSpeed_ = 0;
	}

	protected override string GetGroup()
	{
		return "e";
	}

	protected override string GetTag()
	{
		return null;
	}

	protected override bool IsBoss()
	{
		return false;
	}
}
