/*
 * Entity template registered under Mob. It runs the base monster build, applies a material held in
 * a static field shared by all mobs, and sets the avoidance time horizon to SIM_TIME_PER_FRAME /
 * 1000 * 10. It reports itself as not a boss and uses the high mob base material.
 */
using rot.main.components;
using rot.main.ai;
using UnityEngine;
using Artemis;
using Artemis.Attributes;
using rot.utils;
using rot.main.telvodexager;
using rot.main.logic;

[ArtemisEntityTemplate(MonsterTemplate.Name)]
public class MonsterTemplate : BaseMonsterTemplate
{
  public const string Name = "Mob";

  static Material mat;

  protected override void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
  {
    base.onBuild(entity, baseHeroTemplateArgs);

    LoadMaterial(ref mat, GetIndividualMaterial(baseHeroTemplateArgs.heroData.heroID));
    SetMaterial(entity, mat);
    entity.GetComponent<AgentComponent>().SetTimeHorizon(GameEngine.SIM_TIME_PER_FRAME / 1000f * 10);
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
