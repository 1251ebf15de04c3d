// The arena's rules: the two teams ("a" against "e") as they stand when the fight is set up.
using Artemis;
using Artemis.System;
using Artemis.Utils;

namespace rot.main.systems
{
	public class PvpSceneRuleSystem : EntitySystem
	{
		protected Bag<Entity> allies, enemies;

		public void Init()
		{
			allies = EntityWorld.GroupManager.GetEntities("a");
			enemies = EntityWorld.GroupManager.GetEntities("e");
		}
	}
}
