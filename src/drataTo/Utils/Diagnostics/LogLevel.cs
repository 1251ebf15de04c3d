// The levels a Logger writes; ErrorLevels holds a combination of them.
using System;

namespace drataTo.Utils.Diagnostics
{
	[Flags]
	public enum LogLevel
	{
		Debug = 1
	}
}
