// Casts the heroes' skills; the tower rules call back into it. No set-up step of this code base adds it.
using Artemis.System;

namespace rot.main.systems
{
	public class SkillSystem : EntitySystem
	{
	}
}
