// Counts the heroes' skill cooldowns down; the debug button switches it off and on. No set-up step of this code base adds it.
using Artemis.System;

namespace rot.main.systems
{
	public class SkillCooldownSystem : EntitySystem
	{
	}
}
