/*
 * Defines triggers that lower the score (point) of an AI action. IsTrigger reports whether a
 * trigger's condition holds, and OnTrigger deducts from the score, either a flat pointDeduct or
 * pointPerSeconds scaled by deltaTime. MovingTimeTrigger and SelfStatusTrigger instead subscribe
 * to events in their constructors, deduct from action.point directly, and return false from
 * IsTrigger. Range fields use negative values as markers: below zero means the AI's atkRange, and
 * in the range triggers -2 or less means the skill range read from the character object's
 * SkillEffectData3.
 */
using UnityEngine;

using rot.main.components;
using rot.utils;
using rot.effectEditor;
using rot.main.config;

namespace rot.main.ai
{
	public class HpDropTrigger : AbsTrigger
	{
		public float  hpDrop;
		public float  pointDeduct;

		public	HpDropTrigger(NewMonsterAIComponent  aiComponent, AbsAction action, ActionTriggerConfig config) : base(aiComponent,action,config)
		{

		}

		public	override bool	IsTrigger() {
			HealthComponent  health = aiComponent.self.GetComponent<HealthComponent>();
			// Compares hpDrop with the remaining health as a percentage; for example, with hpDrop
			// 30 and health 25 of 100, 30 >= 25 fires.
			bool  ret = hpDrop >= (health.CurHealth / health.MaxHealth * 100f);
			return ret;
		}
		public	override void 	OnTrigger(float  deltaTime, ref float  point) {
			// Subtracts from action.point rather than from the ref parameter.
			action.point -= pointDeduct;
		}
	}

	public class NotInRangeAtkTrigger : AbsTrigger
	{
		public float			pointPerSeconds;
		public float			atkRange;
		public NotInRangeAtkTrigger (NewMonsterAIComponent  aiComponent, AbsAction action, ActionTriggerConfig config) : base(aiComponent,action,config)
		{
		}

		protected	override	void	MapValue() {
			base.MapValue();
			// A negative atkRange falls back to the AI component's atkRange.
			if(atkRange < 0f) atkRange = aiComponent.atkRange;
		}

		public	override	bool	IsTrigger() {
			return !IsInRangeAtk();
		}
		public	override	void	OnTrigger(float deltaTime, ref float point) {
			point = point - pointPerSeconds * deltaTime;
		}

		bool IsInRangeAtk() {
			return AITools.IsInAtkRange(aiComponent.self.Id, action.GetCurrentTarget().Id, atkRange, 1f);
		}
	}

	public class NotInRangeSkillTrigger : AbsTrigger
	{
		public	float	pointPerSeconds;
		public float skillRange;

		public NotInRangeSkillTrigger (NewMonsterAIComponent  aiComponent, AbsAction action, ActionTriggerConfig config) : base(aiComponent,action,config)
		{
		}

		protected override void MapValue ()
		{
			base.MapValue();
			// Any negative value means skill range. If the character has no SkillEffectData3, the
			// value stays negative.
			if(skillRange < 0f) {
				CharacterMediatorComponent  mediator = aiComponent.self.GetComponent<CharacterMediatorComponent>();
				GameObject characterObject = mediator.GetCharacterObject();
				SkillEffectData3	sed3 = characterObject.GetComponent<SkillEffectData3>();
				if(sed3 != null) {
					skillRange = sed3.skillRange;
				}
			}
		}

		public override bool IsTrigger ()
		{
			return !IsInRangeSkill();
		}
		public override void OnTrigger (float deltaTime, ref float point)
		{
			point = point - deltaTime * pointPerSeconds;
		}

		bool IsInRangeSkill() {
			return AITools.IsInAtkRange(aiComponent.self.Id, action.GetCurrentTarget().Id, skillRange, 1f);
		}
	}

	public class MovingTimeTrigger : AbsTrigger
	{
		public	float	pointPerSeconds;
		public	MovingTimeTrigger(NewMonsterAIComponent aiComponent, AbsAction action, ActionTriggerConfig config) : base(aiComponent, action, config)
		{
			// Each move event deducts pointPerSeconds times the reported time from action.point.
			// The field is read when the event fires, so a value assigned after construction is
			// used.
			aiComponent.On_Move += (time) => {
				action.point -= pointPerSeconds * time;
			};
		}
		public override bool IsTrigger ()
		{
			// Always false, because the deduction happens in the On_Move handler.
			return false;
		}
		public override void OnTrigger (float deltaTime, ref float point)
		{
		}
	}

	public class SelfStatusTrigger : AbsTrigger
	{
		public	float				pointDeduct;
		public	CharacterStatus		status;
		public	SelfStatusTrigger(NewMonsterAIComponent aiComponent, AbsAction action, ActionTriggerConfig config) : base(aiComponent, action, config)
		{
			CharacterStatusComponent csComp = aiComponent.self.GetComponent<CharacterStatusComponent>();
			csComp.On_AddNewStatus += delegate(CharacterStatus characterStatus) {
				// A status of Invalid disables the deduction.
				if(status != CharacterStatus.Invalid && status == characterStatus) {
					action.point -= pointDeduct;
				}
			};
		}
		public override bool IsTrigger ()
		{
			return false;
		}
		public override void OnTrigger (float deltaTime, ref float point)
		{

		}
	}

	public class FutherThanRangeTriger : AbsTrigger
	{
		public	float	pointPerSeconds;
		public float range;
		public FutherThanRangeTriger(NewMonsterAIComponent  aiComponent, AbsAction action,ActionTriggerConfig  config) : base(aiComponent,action,config)
		{
		}


		protected	override	void	MapValue() {
			base.MapValue();

			// A range of -2 or less becomes the skill range, and a range between -2 and 0 becomes
			// atkRange; for example, -1 resolves to atkRange.
			if(range <= -2f) {
				CharacterMediatorComponent  mediator = aiComponent.self.GetComponent<CharacterMediatorComponent>();
				GameObject characterObject = mediator.GetCharacterObject();
				SkillEffectData3	sed3 = characterObject.GetComponent<SkillEffectData3>();
				if(sed3 != null) {
					range = sed3.skillRange;
				}
			}else if(range < 0f) {
				range = aiComponent.atkRange;
			}
		}
		public	override	bool	IsTrigger() {
			return isFuther();
		}
		public	override	void	OnTrigger(float deltaTime, ref float point) {
			point = point - deltaTime * pointPerSeconds;
		}
		bool isFuther() {
			return !AITools.IsInAtkRange(aiComponent.self.Id, action.GetCurrentTarget().Id, GetRange(), 1f);
		}

		/// <summary>
		/// Resolves the range again on each call. When MapValue found no SkillEffectData3, this
		/// looks it up again and falls back to the raw negative range.
		/// </summary>
		float GetRange() {
			if(range <= -2f) {
				CharacterMediatorComponent  mediator = aiComponent.self.GetComponent<CharacterMediatorComponent>();
				GameObject characterObject = mediator.GetCharacterObject();
				SkillEffectData3	sed3 = characterObject.GetComponent<SkillEffectData3>();
				return sed3 != null ? sed3.skillRange : range;
			}else if(range < 0f) {
				return aiComponent.atkRange;
			}
			else return range;
		}
	}

	public class CloserThanRangeTrigger : AbsTrigger
	{
		public	float	pointPerSeconds;
		public	float range;

		public CloserThanRangeTrigger(NewMonsterAIComponent  aiComponent, AbsAction action,ActionTriggerConfig  config) : base(aiComponent,action,config)
		{
		}

		/// <summary>
		/// Unlike FutherThanRangeTriger, this leaves negative ranges unresolved, so GetRange maps
		/// them on every check.
		/// </summary>
		protected	override	void	MapValue() {
			base.MapValue();
		}

		public	override	bool	IsTrigger() {
			return isCloser();
		}
		public	override	void	OnTrigger(float deltaTime, ref float point) {
			point = point - deltaTime * pointPerSeconds;
		}
		bool isCloser() {
			return AITools.IsInAtkRange(aiComponent.self.Id, action.GetCurrentTarget().Id, GetRange(), 1f);
		}

		float GetRange() {
			if(range <= -2f) {
				CharacterMediatorComponent  mediator = aiComponent.self.GetComponent<CharacterMediatorComponent>();
				GameObject characterObject = mediator.GetCharacterObject();
				SkillEffectData3	sed3 = characterObject.GetComponent<SkillEffectData3>();
				return sed3 != null ? sed3.skillRange : range;
			}else if(range < 0f) {
				return aiComponent.atkRange;
			}
			else return range;
		}
	}


	public class DeductOverTimeTrigger : AbsTrigger
	{
		public float pointPerSeconds;
		public DeductOverTimeTrigger(NewMonsterAIComponent  aiComponent, AbsAction action, ActionTriggerConfig config) : base(aiComponent, action, config)
		{
		}
		public override bool IsTrigger ()
		{
			// Always fires, so the score drops by pointPerSeconds for each second of updates.
			return true;
		}
		public override void OnTrigger (float deltaTime, ref float point)
		{
			point = point - deltaTime * pointPerSeconds;
		}
	}
}
