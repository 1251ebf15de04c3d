/*
 * Command that, when executed, fires the equipment-enhance-success tutorial key.
 */
using UnityEngine;
using strange.extensions.command.impl;
using drataTo.Utils.Core;

public class OnEnhanceProgressDoneCmd : Command
{
	public override void Execute()
	{
		Service.Get<TutorialManager>().Dispatch(TutorialKey.EQUIPMENT_ENHANCE_SUCCESS);
	}
}
