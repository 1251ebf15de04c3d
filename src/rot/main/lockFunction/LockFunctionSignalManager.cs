// The hero lock signals reached through Service.Get<LockFunctionSignalManager>().
using drataTo.Utils.Core;

namespace rot.main.lockFunction
{
	public class LockFunctionSignalManager
	{
		[Inject] public ClientSendLockHeroSignal clientSendLockHeroSignal { get; set; }

		public void Initialization()
		{
			Service.Set<LockFunctionSignalManager>(this);
		}
	}
}
