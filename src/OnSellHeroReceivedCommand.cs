// The server sold the heroes: they leave every team and the collection, the gold becomes the
// reply's total, and the multi-sell ends.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

public class OnSellHeroReceivedCommand : Command
{
	[Inject]
	public ISFSObject obj { get; set; }

	public override void Execute()
	{
		UserCollectData collect = Service.Get<UserCollectData>();
		int[] sold = obj.GetIntArray("collectedHeroIds");
		for (int i = 0; i < sold.Length; i++)
		{
			Service.Get<UserTeam>().DissmissAll(sold[i]);
			collect.hero.Remove(sold[i].ToString());
		}
		SignalManager signals = Service.Get<SignalManager>();
		signals.userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)obj.GetLong("currentGold"), Reasons.SELL_HERO, 0f));
		signals.cancelMultiSellSignal.Dispatch();
	}
}
