// Counts the simulation frames of a battle, from which its time and the frames reported to the server come.
using System.Collections.Generic;
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.logic;

namespace rot.main.systems
{
	public class NormalSceneRuleSystem : EntitySystem
	{
		int elapsedFrames;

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
