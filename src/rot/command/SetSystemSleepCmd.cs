/*
 * Returns screen dimming to the device's own setting, undoing what SetNeverSleepCmd sets.
 */
using UnityEngine;
namespace rot.command
{
	public class SetSystemSleepCmd : strange.extensions.command.impl.Command
	{
		public SetSystemSleepCmd()
		{
		}
	
		public override void Execute ()
		{
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
		}
	}
}
