// The framework's logger under its older namespace: writes to the console the levels set in ErrorLevels.
using System;
using drataTo.Utils.Core;
using drataTo.Utils.Diagnostics;

namespace nFury.Utils.Diagnostics
{
	public class Logger
	{
		// No level is written until one is set.
		public LogLevel ErrorLevels;

		// The newest logger is the one Service hands out, so its maker need not keep it.
		public Logger()
		{
			Service.Set(this);
		}

		public void DebugFormat(string format, params object[] args)
		{
			if ((ErrorLevels & LogLevel.Debug) != 0)
			{
				Console.WriteLine("[Debug] " + string.Format(format, args));
			}
		}
	}
}
