/*
 * Passes the injected tower and floor values to UserData.SavePlayFloor.
 */
using UnityEngine;
using drataTo.Utils.Core;

public class SavePlayFloorCmd : strange.extensions.command.impl.Command
{
	[Inject] public SavePlayFloorParameter parameter{get;set;}
	
	public override void Execute ()
	{
		Service.Get<UserData>().SavePlayFloor(parameter.tower,parameter.floor);
	}
}
