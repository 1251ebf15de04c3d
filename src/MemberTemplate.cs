/*
 * Entity template registered under Member. onBuild resets the character object's scale and hides
 * it, makes its health immune and hides its HUD. It then adds member AI, knockback and duration
 * components, attaches the member aura and applies a material held in a static field. lastSetup
 * runs the base setup first, then replaces the AI's attack range with one from the character's
 * combo data. The args must be MemberTemplateArgs, because onBuild casts them to read teamSlot.
 */
using UnityEngine;
using rot.main.components;
using Artemis;
using Artemis.Attributes;
using rot.utils;
using rot.main.logic;
using drataTo.Utils.Core;
using rot.main.ai;

[ArtemisEntityTemplate(MemberTemplate.Name)]
public class MemberTemplate : BaseEntityTemplate
{
  public const string Name = "Member";

  static Material mat;
  static bool isIndoor = false;

  protected override void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
  {
    ConfigManager config = Service.Get<ConfigManager>();
    entity.GetComponent<CharacterMediatorComponent>().GetGameObject().transform.localScale = Vector3.one;
    entity.GetComponent<HealthComponent>().Immunity = true;
    entity.GetComponent<CharacterMediatorComponent>().GetGameObject().SetActive(false);
    entity.AddComponent<MemberAIComponent>(new MemberAIComponent(entity, baseHeroTemplateArgs.abilities.atkRange, baseHeroTemplateArgs.abilities.summonTime, (baseHeroTemplateArgs as MemberTemplateArgs).teamSlot));
    HUDMediatorComponent mediator = entity.GetComponent<HUDMediatorComponent>();
    mediator.SetActive(false);
    // mat is static, so every entity built from this template shares the one field, which
    // LoadMaterial receives by ref.
    LoadMaterial(ref mat, GetIndividualMaterial(baseHeroTemplateArgs.heroData.heroID));
    SetMaterial(entity, mat);
    entity.GetComponent<CharacterMediatorComponent>().AttachChatacterAura(Service.Get<EffectPathManager>().MemberAuraEffect);
    entity.AddComponent<KnockbackOnFlagComponent>(new KnockbackOnFlagComponent(baseHeroTemplateArgs.abilities.selfKnockbackLevel, ScriptableObjectData.aiEditorTools.leaderHpLossThreshold / 100f, ScriptableObjectData.aiEditorTools.leaderKnockbackTime));
    // Horizon is SIM_TIME_PER_FRAME / 1000 * 10; for example, 33 gives 0.33.
    entity.GetComponent<AgentComponent>().SetTimeHorizon(GameEngine.SIM_TIME_PER_FRAME / 1000f * 10);
    entity.AddComponent<MemberDurationMediatorComponent>(new MemberDurationMediatorComponent(baseHeroTemplateArgs.heroData, entity.GetComponent<CachingComponent>().GetPivot(), baseHeroTemplateArgs.abilities.summonTime));
  }

  protected override void lastSetup(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
  {
    base.lastSetup(entity, baseHeroTemplateArgs);
    AttackComboEffectData data = entity.GetComponent<CharacterMediatorComponent>().GetCharacterObject().GetComponent<AttackComboEffectData>();
    // A positive Atk1 range wins; otherwise melee heroes get 1 and all others 4, so a ranged hero
    // with Atk1 range 0 ends up at 4.
    float range = data.Atk1.attackRange > 0 ? data.Atk1.attackRange : (baseHeroTemplateArgs.heroData.HeroAdvanceStats.ATTACKTYPE == ATTACKTYPE.MELEE ? 1 : 4);
    MemberAIComponent ai = entity.GetComponent<MemberAIComponent>();
    ai.atkRange = range;
  }

  protected override string GetGroup()
  {
    return "a";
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
