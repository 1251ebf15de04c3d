/*
 * Sets up an entity for arena battles on top of the base hero template. onBuild adds arena AI,
 * camera tracking and knockback components, scales max health, restores current health from a
 * clamped saved ratio, sets HUD side and material, then runs ally or enemy setup depending on the
 * group. lastSetup writes ranges and knockback level into components that onBuild added, so
 * onBuild must run first on the same entity. The static material is shared by every build.
 */
using UnityEngine;
using Artemis;
using rot.main.components;
using rot.utils;
using drataTo.Utils.Core;
using rot.main.ai;
using rot.main.logic;
using rot.effectEditor;
using rot.main.telvodexager;

public class ArenaEntityTemplate : BaseEntityTemplate {
	
	public const string Name = "Arena";

	/// <summary>
	/// Static, so all builds share one field; it is passed by ref to LoadMaterial and then applied
	/// to the entity, so each entity gets whatever LoadMaterial leaves in it.
	/// </summary>
	private static Material mat;

	protected override void onBuild( Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs){
		base.onBuild(entity, baseHeroTemplateArgs);
		// The `as` cast yields null for any other args type, and the next use of args then throws,
		// so callers must pass ArenaTemplateArgs.
		ArenaTemplateArgs args = baseHeroTemplateArgs as ArenaTemplateArgs;
		EntityAbilities abilities = baseHeroTemplateArgs.abilities;
		entity.AddComponent<ArenaAIComponent>(new ArenaAIComponent(entity, abilities.atkRange, args.group, args.index));
		entity.AddComponent<MultiCamTrackingComponent>( new MultiCamTrackingComponent() );
		// The float cast comes before the division, so no integer truncation happens: a
		// SIM_TIME_PER_FRAME of 50 gives 50 / 1000 × 2 = 0.1.
		entity.GetComponent<AgentComponent>().SetTimeHorizon( (float)GameEngine.SIM_TIME_PER_FRAME / 1000f * 2f );
		//Set UP HP
		float hpMul = Service.Get<ConfigManager> ().GetConstantConfig ().arenaHpMultiply;
		// Scaling happens before CurHealth is set, so the ratio applies to the scaled value: 1000
		// × 1.5 = 1500, and a ratio of 0.4 then gives 600.
		entity.GetComponent<HealthComponent>().MaxHealth *= hpMul;

		// Clamps the saved ratio into [0, 1]: 1.3 becomes 1, −0.2 becomes 0.
		float ratio = ValidateSaveHp( baseHeroTemplateArgs.abilities.saveHp );
		HealthComponent hc = entity.GetComponent<HealthComponent>();

		hc.CurHealth = hc.MaxHealth * ratio;
		HUDMediatorComponent chm = entity.GetComponent<HUDMediatorComponent>();
		// Only the exact string "a" counts as ally; any other group, null included, takes the
		// enemy branch.
		bool isAlly = args.group == "a"? true : false;
		chm.SetIsAlly(isAlly);
		// The HUD is fed abilities.maxHp rather than the scaled HealthComponent value, so the
		// fraction it shows equals the ratio: 400 of 1000 for 0.4.
		chm.SetHpInit( (float) baseHeroTemplateArgs.abilities.maxHp * ratio, (float) baseHeroTemplateArgs.abilities.maxHp);
		
		LoadMaterial( ref mat, GetIndividualMaterial( baseHeroTemplateArgs.heroData.heroID ) );
		SetMaterial( entity, mat );

		if( isAlly ) OnAllianceGroupBuild( entity, args );
		else OnEnemyGroupBuild( entity, args );

		ATTACKTYPE atkType = baseHeroTemplateArgs.heroData.HeroAdvanceStats.ATTACKTYPE;
		AIEditorTools config = ScriptableObjectData.aiEditorTools;
		// Attack type 0 selects the melee pair and any other value the ranged pair; index 0 holds
		// the threshold and index 1 the time.
		float[] parameter = (int) atkType == 0 ? 
					new float[]{(float)config.pvpMeleeHpLostThreshold, (float)config.pvpMeleeKnockBackTime} : 
					new float[]{(float)config.pvpRangeHpLostThreshold, (float)config.pvpRangeKnockbackTime};

		// The threshold is divided by 100, so 30 becomes 0.3.
		entity.AddComponent<KnockbackOnFlagComponent>(new KnockbackOnFlagComponent( (int) baseHeroTemplateArgs.heroData.HeroAdvanceStats.selfKnockbackLevel, parameter[0]/100f, parameter[1] ) );

		Service.Get<SkillOrderTelvoDexager>().Add(entity.Group, entity.Id, args.skillOrder);
	}

	private void OnAllianceGroupBuild( Entity entity, ArenaTemplateArgs args ){
		ActionType actionType = ActionType.INPUT_SKILL;
		// Indexes 0 to 4 map to input actions; any other index keeps the INPUT_SKILL default, the
		// same as index 0.
		switch( args.index ){
		case 0:
			actionType = ActionType.INPUT_SKILL;
			break;
		case 1:
			actionType = ActionType.INPUT_MEMBER_1;
			break;
		case 2:
			actionType = ActionType.INPUT_MEMBER_2;
			break;
		case 3:
			actionType = ActionType.INPUT_MEMBER_3;
			break;
		case 4:
			actionType = ActionType.INPUT_MEMBER_4;
			break;
		}
		entity.AddComponent<ArenaInputSkillComponent>( new ArenaInputSkillComponent( actionType ) );
		TransformComponent transformComp = entity.GetComponent<TransformComponent>();
		transformComp.forward = new Vector3(-1f, 0, 0);
		CharacterMediatorComponent charComp = entity.GetComponent<CharacterMediatorComponent>();
		charComp.SetRotation( transformComp.forward );
		entity.GetComponent<CharacterMediatorComponent>().AttachChatacterAura( Service.Get<EffectPathManager>().AllyAuraEffect );
	}

	private void OnEnemyGroupBuild( Entity entity, ArenaTemplateArgs args ){
		// Enemies face +X, the opposite of allies, and only the transform is set here; no
		// SetRotation call follows as it does for allies.
		entity.GetComponent<TransformComponent>().forward = new Vector3(1f, 0 , 0);
		entity.GetComponent<CharacterMediatorComponent>().AttachChatacterAura( Service.Get<EffectPathManager>().EnemyAuraEffect );
	}

	protected override void lastSetup( Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs){
		base.lastSetup( entity, baseHeroTemplateArgs );
		AttackComboEffectData effectData = entity.GetComponent<CharacterMediatorComponent>().GetCharacterObject().GetComponent<AttackComboEffectData>();

		// A positive Atk1 range wins; otherwise the fallback is 2.4 for attack type 0 and 5 for
		// any other type.
		float atkRange = effectData.Atk1.attackRange > 0 ? effectData.Atk1.attackRange : ( (int)baseHeroTemplateArgs.heroData.HeroAdvanceStats.ATTACKTYPE == 0 ? 2.4f : 5f );

		ArenaAIComponent arenaAIComp = entity.GetComponent<ArenaAIComponent>();
		arenaAIComp.atkRange = atkRange;
		arenaAIComp.skillRange = entity.GetComponent<CharacterMediatorComponent>().GetCharacterObject().GetComponent<SkillEffectData3>().skillRange;

		// Overwrites the level taken from heroData in onBuild with the value from abilities.
		entity.GetComponent<KnockbackOnFlagComponent>().knockbackLevel = (int) baseHeroTemplateArgs.abilities.selfKnockbackLevel;
	}

	protected override string GetGroup(){
		// Reads the inherited args field; a non-arena args object makes the cast null and this
		// line throws.
		return (args as ArenaTemplateArgs).group;
	}
	
	protected override string GetTag(){
		return null;
	}

	private float ValidateSaveHp( float ratio ){
		if( ratio > 1f )
			return 1f;
		else if( ratio < 0f )
			return 0f;
		else
			return ratio;
	}
}
