/*
 * Entity template registered under Portal that builds a stationary allied entity. The HUD is
 * marked as ally, and the agent gets a zero time horizon and zero speed with a neighbour distance
 * of 1. The entity then gains a RevivableComponent and a PortalComponent built from the hero ID.
 * Unlike the monster templates it calls no base onBuild, and it is the only template here with a
 * non-null tag.
 */
using rot.main.components;
using rot.main.ai;
using UnityEngine;
using Artemis;
using Artemis.Attributes;
using rot.utils;

[ArtemisEntityTemplate(PortalTemplate.Name)]
public class PortalTemplate : BaseEntityTemplate
{
  public const string Name = "Portal";

  static Material mat;

  protected override void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
  {
    HUDMediatorComponent mediator = entity.GetComponent<HUDMediatorComponent>();
    mediator.SetIsAlly(true);
    LoadMaterial(ref mat, GetIndividualMaterial(baseHeroTemplateArgs.heroData.heroID));
    SetMaterial(entity, mat);
    entity.GetComponent<AgentComponent>().SetTimeHorizon(0);
    entity.GetComponent<AgentComponent>().agent.neighborDist_ = 1;
    entity.GetComponent<AgentComponent>().agent.maxSpeed_ = 0;
    entity.AddComponent<RevivableComponent>(new RevivableComponent());
    entity.AddComponent<PortalComponent>(new PortalComponent(baseHeroTemplateArgs.heroData.heroID));
  }

  protected override string GetGroup()
  {
    return "a";
  }

  protected override string GetTag()
  {
    return "p";
  }

  protected override string GetBaseMaterial()
  {
    return "Materials/Ingame/Character/Mat_portal";
  }
}
