// Lets the arena heroes cast their skills in the order their teams set (SkillOrderTelvoDexager holds it).
using Artemis.System;

namespace rot.main.systems
{
	public class SkillOrderSystem : EntitySystem
	{
		public SkillOrderSystem(bool enabled)
		{
			IsEnabled = enabled;
		}
	}
}
