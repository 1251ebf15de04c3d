// The rules of a tower floor: its waves are the dungeon's scenes, taken one after another.
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.telvodexager;

namespace rot.main.systems
{
	public class TowerSceneRuleSystem : EntitySystem
	{
		// The system the tower rules call back into (the skill system).
		public EntitySystem SystemCallback { get; set; }

		// Moves the dungeon on to its next scene, the next wave.
		public void UpdateWaveData()
		{
			Service.Get<DungeonData>().CurrentScenes++;
		}
	}
}
