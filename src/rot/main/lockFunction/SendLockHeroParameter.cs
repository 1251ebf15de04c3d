// Parameter of ClientSendLockHeroSignal: the hero and whether to lock or unlock it.

namespace rot.main.lockFunction
{
	public class SendLockHeroParameter
	{
		public int heroCollectId;
		public bool isLock;

		public SendLockHeroParameter(int heroCollectId, bool isLock)
		{
			this.heroCollectId = heroCollectId;
			this.isLock = isLock;
		}
	}
}
