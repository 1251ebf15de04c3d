// Gives the battle a cooldown manager of its own, which the mode's cooldown step fills.
using drataTo.Utils.Core;
using rot.main.systems;
using strange.extensions.command.impl;

namespace rot.command
{
	public class InitCooldownManagerCmd : Command
	{
		public override void Execute()
		{
			Service.Set(new SkillCooldownManager());
		}
	}
}
