// Builds the player's leader: an ally tagged "l", whom the camera follows, wearing the leader aura.
using Artemis;
using drataTo.Utils.Core;
using rot.main.components;

public class LeaderTemplate : BaseEntityTemplate
{
	protected override void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
	{
		entity.GetComponent<HUDMediatorComponent>().SetIsAlly(true);
		entity.GetComponent<CharacterMediatorComponent>().AttachChatacterAura(Service.Get<EffectPathManager>().LeaderAuraEffect);
	}

	protected override string GetGroup()
	{
		return "a";
	}

	protected override string GetTag()
	{
		return "l";
	}

	protected override string GetShadowPath()
	{
		return "Prefabs/Shadows/shadow_hero";
	}
}
