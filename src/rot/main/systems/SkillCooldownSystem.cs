// Counts the heroes' skill cooldowns down; the debug button switches it off and on.
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.logic;
using System.Collections.Generic;

namespace rot.main.systems
{
	public class SkillCooldownSystem : EntitySystem
	{
		protected override void ProcessEntities(IDictionary<int, Entity> entities)
		{
			Service.Get<SkillCooldownManager>().CountDown(GameEngine.SIM_TIME_PER_FRAME / 1000f);
		}
	}
}
