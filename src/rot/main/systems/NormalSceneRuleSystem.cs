// Counts the simulation frames of a battle, from which its time and the frames reported to the server come. A story battle (the DUNGEON mode) ends here, once: won when the monsters of its last scene stand spawned and none of them lives. When its leader ("l") has no health left, the battle holds (out of play, the AI off) and offers the revive (PopupReviveSignal), whose answer goes on or ends the battle lost. When those of an earlier scene are dead, the scene fades out and, the fade done, the battle goes on to the next scene (ChangeBattleSceneSignal), whose monsters the monster spawn brings in the same step.
using System.Collections.Generic;
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.logic;
using rot.main.telvodexager;

namespace rot.main.systems
{
	public class NormalSceneRuleSystem : EntitySystem
	{
		const float FADE_SECONDS = 1f;

		int elapsedFrames;
		bool finished;
		// The frame the next scene comes at, while the scene fades out; else -1.
		int changeAt = -1;
		// Whether the revive is offered for the leader's fall, until the leader lives again.
		bool offered;

		public NormalSceneRuleSystem(bool enabled)
		{
			IsEnabled = enabled;
		}

		// The battle's game mode data reads its time from this system.
		public override void LoadContent()
		{
			GameModeData gameModeData = Service.Get<GameModeData>();
			if (gameModeData != null) gameModeData.RuleSystem = this;
		}

		// Runs once each frame the world is stepped while the system is enabled.
		protected override void ProcessEntities(IDictionary<int, Entity> entities)
		{
			elapsedFrames++;
			if (finished || Service.Get<GameModeData>().CurrentMode != GameMode.DUNGEON) return;
			Entity leader = EntityWorld.TagManager.GetEntity("l");
			DungeonData dungeon = Service.Get<DungeonData>();
			bool lost = leader != null && leader.GetComponent<HealthComponent>().CurHealth <= 0f;
			bool cleared = AllDead(EntityWorld.GroupManager.GetEntities("e"));
			bool won = dungeon.CurrentScenes == dungeon.scenes.Length - 1 && cleared;
			if (lost && !won)
			{
				if (offered) return;
				offered = true;
				Service.Get<GameModeData>().IsInPlay = false;
				Service.Get<SignalManager>().disableAISignal.Dispatch(true);
				Service.Get<SignalManager>().popupReviveSignal.Dispatch();
				return;
			}
			offered = false;
			if (!won)
			{
				if (cleared && changeAt < 0)
				{
					changeAt = elapsedFrames + (int)(FADE_SECONDS * 1000f / GameEngine.SIM_TIME_PER_FRAME);
					Service.Get<SignalManager>().fadeSceneSignal.Dispatch(true);
				}
				else if (elapsedFrames == changeAt)
				{
					changeAt = -1;
					Service.Get<SignalManager>().changeBattleSceneSignal.Dispatch();
				}
				return;
			}
			finished = true;
			Service.Get<SignalManager>().finishDungeonBattleSignal.Dispatch(won);
		}

		// True when the group has a monster and none of them lives.
		static bool AllDead(IEnumerable<Entity> group)
		{
			bool any = false;
			foreach (Entity e in group)
			{
				if (e == null) continue;
				if (e.GetComponent<HealthComponent>().CurHealth > 0f) return false;
				any = true;
			}
			return any;
		}

		// No battle of this code base is turn based, so both counts are the frames run.
		public int GetElapsedFrames(bool isTurnBase)
		{
			return elapsedFrames;
		}

		// Seconds of game time.
		public float GetDuration()
		{
			return elapsedFrames * GameEngine.SIM_TIME_PER_FRAME / 1000f;
		}
	}
}
