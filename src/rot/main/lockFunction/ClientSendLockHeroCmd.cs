// Asks the server to lock or unlock the hero, as the lock button chose.
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace rot.main.lockFunction
{
	public class ClientSendLockHeroCmd : Command
	{
		[Inject]
		public SendLockHeroParameter parameter { get; set; }

		[Inject]
		public ROTConnector connector { get; set; }

		public override void Execute()
		{
			if (parameter.isLock)
				connector.SendLockHeroRequest(new SendLockHero(parameter.heroCollectId));
			else
				connector.SendUnlockHeroRequest(new SendUnlockHero(parameter.heroCollectId));
		}
	}
}
