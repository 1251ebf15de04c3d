/*
 * A Strange command that receives an injected IRoutineRunner.
 */
using strange.extensions.command.impl;

namespace rot.command
{
	class InitRoutineRunnerCmd : Command
	{
		public InitRoutineRunnerCmd ()
		{
		}
		
		
		[Inject]
		public IRoutineRunner runner { get; set;}

		public override void Execute ()
		{
		}
	}
}
