/*
 * Entity template registered under MiniBoss that extends the base monster build. onBuild gives the
 * entity a 0.84 circle collider, marks its AI as MINI_BOSS and applies a material held in a static
 * field. It also adds an AutoRemovePool, set to the model's asset name, to each direct child of
 * the character object. lastSetup then runs the base setup, scales the entity by the character's
 * customMiniBossScale, flags it as a boss and sizes its agent from the scaled model radius.
 */
using rot.main.components;
using rot.main.ai;
using UnityEngine;
using Artemis;
using Artemis.Attributes;
using rot.utils;
using rot.main.telvodexager;
using rot.main.logic;

[ArtemisEntityTemplate(MiniBossTemplate.Name)]
public class MiniBossTemplate : BaseMonsterTemplate
{
  public const string Name = "MiniBoss";
  static Material mat;
  static bool isIndoor = false;

  protected override void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
  {
    base.onBuild(entity, baseHeroTemplateArgs);
    entity.GetComponent<TransformComponent>().Collider = new CircleCollider(0.84f);
    entity.GetComponent<NewMonsterAIComponent>().mobType = NewMonsterAIComponent.MINI_BOSS;
    // The horizon here spans 2 frames, against 10 in MonsterTemplate.
    entity.GetComponent<AgentComponent>().SetTimeHorizon(GameEngine.SIM_TIME_PER_FRAME / 1000f * 2);

    LoadMaterial(ref mat, GetIndividualMaterial(baseHeroTemplateArgs.heroData.heroID));
    SetMaterial(entity, mat);

    Transform pivot = entity.GetComponent<CharacterMediatorComponent>().GetGameObject().transform;

    // Only direct children get the pool component; deeper descendants are not visited.
    for (int i = 0; i < pivot.childCount; i++)
    {
      AutoRemovePool autoPool = pivot.GetChild(i).gameObject.AddComponent<AutoRemovePool>();
      autoPool.SetPoolPath(baseHeroTemplateArgs.heroData.HeroModelData.assetName);
    }
  }

  protected override void lastSetup(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
  {
    base.lastSetup(entity, baseHeroTemplateArgs);
    OnLoadedCharacter(entity);
  }

  protected override string GetGroup()
  {
    return "e";
  }

  protected override string GetTag()
  {
    return null;
  }

  protected override string GetBaseMaterial()
  {
    return "Materials/Ingame/Character/Mat_miniboss";
  }
  protected override string GetShadowPath()
  {
    return "Prefabs/Shadows/shadow_miniboss";
  }

  private void OnLoadedCharacter(Entity entity)
  {
    CharacterMediatorComponent containerComponent = entity.GetComponent<CharacterMediatorComponent>();
    GameObject obj = containerComponent.GetCharacterObject();
    float scale = obj.GetComponent<AttackComboEffectData>().customMiniBossScale;

    CachingComponent caching = entity.GetComponent<CachingComponent>();
    caching.SetTemporaryScale(scale);
    TransformComponent transform = entity.GetComponent<TransformComponent>();
    transform.bossScale = scale;
    transform.isBoss = true;
    // The collider radius is recomputed after bossScale is set. The agent's radius and neighbour
    // distance then copy modelRadius, so both follow the scaled size.
    transform.UpdateCharaterColliderRadius(obj);
    entity.GetComponent<AgentComponent>().agent.radius_ = transform.modelRadius;
    entity.GetComponent<AgentComponent>().agent.neighborDist_ = entity.GetComponent<AgentComponent>().agent.radius_;
  }

  protected override bool IsBoss()
  {
    return true;
  }
}
