// Spawns the traps of a tower's final floor, those of the map it is given.
using Artemis.System;

namespace rot.main.systems
{
	public class TowerTrapSpawnSystem : EntitySystem
	{
		int mapID;

		public TowerTrapSpawnSystem(int mapID)
		{
			this.mapID = mapID;
		}
	}
}
