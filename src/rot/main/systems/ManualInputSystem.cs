// Takes the battle buttons outside the arena: the auto toggles switch the player's auto attack and auto skill.
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.utils;

namespace rot.main.systems
{
	public class ManualInputSystem : EntitySystem, ICallback
	{
		public virtual void Callback(ActionType action, params object[] cookie)
		{
			GameStaticData data = Service.Get<GameStaticData>();
			if (action == ActionType.CLICK_AUTO) data.IsAutoController = !data.IsAutoController;
			else if (action == ActionType.AUTO_SKILL) data.IsAutoSkill = !data.IsAutoSkill;
		}
	}
}
