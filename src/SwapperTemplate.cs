/*
 * Entity template registered under Swapper that builds an allied entity with a HUD forced to stay
 * visible. It applies a material held in a static field, attaches the leader aura effect and uses
 * the hero shadow prefab. onBuild sets up no AI component and no agent values.
 */
using rot.main.components;
using rot.main.ai;
using UnityEngine;
using Artemis;
using Artemis.Attributes;
using rot.utils;
using drataTo.Utils.Core;

[ArtemisEntityTemplate(SwapperTemplate.Name)]
public class SwapperTemplate : BaseEntityTemplate
{
  public const string Name = "Swapper";

  static Material mat;
  static bool isIndoor = false;

  protected override void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
  {
    HUDMediatorComponent mediator = entity.GetComponent<HUDMediatorComponent>();
    mediator.SetIsAlly(true);
    mediator.ForceAlwaysVisible();

    LoadMaterial(ref mat, GetIndividualMaterial(baseHeroTemplateArgs.heroData.heroID));
    SetMaterial(entity, mat);
    entity.GetComponent<CharacterMediatorComponent>().AttachChatacterAura(Service.Get<EffectPathManager>().LeaderAuraEffect);
  }

  protected override string GetGroup()
  {
    return "d";
  }

  protected override string GetTag()
  {
    return null;
  }

  protected override string GetShadowPath()
  {
    return "Prefabs/Shadows/shadow_hero";
  }
}
