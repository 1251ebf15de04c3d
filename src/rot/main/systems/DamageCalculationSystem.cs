// Works out the damage of each hit; the boss bar hears of each hit it deals (entity id, damage).
using System;
using Artemis.System;

namespace rot.main.systems
{
	public class DamageCalculationSystem : EntitySystem
	{
		public static event Action<int, float> On_EntityBeDealDamage;
	}
}
