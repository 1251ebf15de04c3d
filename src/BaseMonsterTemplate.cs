// Builds an enemy: a monster AI, statuses, an enemy HUD, and whether it is a boss.
using Artemis;
using rot.main.ai;
using rot.main.components;

public abstract class BaseMonsterTemplate : BaseEntityTemplate
{
	protected override void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
	{
		base.onBuild(entity, baseHeroTemplateArgs);
		entity.AddComponent(new NewMonsterAIComponent(entity, baseHeroTemplateArgs.abilities.atkRange));
		entity.AddComponent(new CharacterStatusComponent());
		entity.GetComponent<TransformComponent>().isBoss = IsBoss();
		entity.GetComponent<HUDMediatorComponent>().SetIsAlly(false);
	}

	protected abstract bool IsBoss();
}
