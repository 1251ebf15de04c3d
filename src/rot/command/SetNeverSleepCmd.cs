/*
 * Keeps the screen awake by setting Unity's Screen.sleepTimeout to NeverSleep.
 */
using UnityEngine;

namespace rot.command
{
	public class SetNeverSleepCmd : strange.extensions.command.impl.Command
	{
		public SetNeverSleepCmd()
		{
		}

		public override void Execute ()
		{
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
		}
	}
}
