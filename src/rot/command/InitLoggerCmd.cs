/*
 * Creates a diagnostics Logger with ErrorLevels set to Debug and keeps no reference to it.
 */
using strange.extensions.command.impl;
using drataTo.Utils.Diagnostics;

namespace rot.command
{
	class InitLoggerCmd : Command
	{
		public InitLoggerCmd ()
		{
		}
		
		public override void Execute ()
		{
			drataTo.Utils.Diagnostics.Logger logger = new drataTo.Utils.Diagnostics.Logger();
			logger.ErrorLevels = LogLevel.Debug;
		}
	}
}
