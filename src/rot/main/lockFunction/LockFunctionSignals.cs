// Signals of rot.main.lockFunction.
using strange.extensions.signal.impl;

namespace rot.main.lockFunction
{
	/// <summary>
	/// Its parameter says which hero, and whether to lock it.
	/// </summary>
	public class ClientSendLockHeroSignal : Signal<SendLockHeroParameter> { }
}
