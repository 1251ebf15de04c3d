/*
 * Entity template registered under Obstacle that builds a monster-type entity which does not move.
 * After the base monster build and the shared static material, its avoidance agent gets a zero
 * time horizon, a neighbour distance of 1 and a maximum speed of 0. It shares the group value and
 * base material with MonsterTemplate.
 */
using rot.main.components;
using rot.main.ai;
using UnityEngine;
using Artemis;
using Artemis.Attributes;
using rot.utils;
using rot.main.telvodexager;

[ArtemisEntityTemplate(ObstacleTemplate.Name)]
public class ObstacleTemplate : BaseMonsterTemplate
{
  public const string Name = "Obstacle";

  static Material mat;
  protected override void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
  {
    base.onBuild(entity, baseHeroTemplateArgs);
    LoadMaterial(ref mat, GetIndividualMaterial(baseHeroTemplateArgs.heroData.heroID));
    SetMaterial(entity, mat);
    entity.GetComponent<AgentComponent>().SetTimeHorizon(0);
    entity.GetComponent<AgentComponent>().agent.neighborDist_ = 1;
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
  protected override string GetBaseMaterial()
  {
    return "Materials/Ingame/Character/Mat_mob_high";
  }
}
