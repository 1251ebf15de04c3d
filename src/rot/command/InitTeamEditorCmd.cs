/*
 * A command class with a parameterless constructor and an Execute override.
 */
using strange.extensions.command.impl;

namespace rot.command
{
	public class InitTeamEditorCmd : Command
	{
		public InitTeamEditorCmd ()
		{
		}

		public override void Execute() {			
		}
	}
}
