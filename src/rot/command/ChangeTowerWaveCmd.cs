/*
 * Refreshes tower wave state in the shared EntityWorld: TowerSceneRuleSystem updates its wave data
 * first, then TowerSpawnSystem's timer is reset.
 */
using UnityEngine;
using Artemis;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.systems;
using rot.utils;

namespace rot.command
{
	public class ChangeTowerWaveCmd : strange.extensions.command.impl.Command
	{
		#region Method
		
		public ChangeTowerWaveCmd()
		{
		}
		
		public override void Execute()
		{
			EntityWorld world = Service.Get<EntityWorld>();
			world.SystemManager.GetSystem<TowerSceneRuleSystem>().UpdateWaveData();
			// reset force start
			world.SystemManager.GetSystem<TowerSpawnSystem>().ResetTime();
		}
		#endregion
	}
}
