using strange.extensions.command.impl;
using drataTo.Utils;

namespace rot.command
{
	class InitRoutineRunnerCmd : Command
	{
		public InitRoutineRunnerCmd ()
		{
		}
		
		
		[Inject]
		public IRoutineRunner runner { get; set;}

		/// <summary>
		/// Does nothing beyond the injection of runner.
		/// </summary>
		public override void Execute ()
		{
		}
	}
}
