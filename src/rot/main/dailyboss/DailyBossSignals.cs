// Signals of rot.main.dailyboss.
using strange.extensions.signal.impl;

namespace rot.main.dailyboss
{
	/// <summary>
	/// Carries no value, so its listeners take no arguments.
	/// </summary>
	public class ShowDailyBossUISignal : Signal { }
	public class ValidateEnterDailyBossSignal : Signal { }
}
