// START step: the shop state the shop popups and replies read and update (Service.Get<ShopGeneralData>()), and what a scenario battle brought, which its end reply and result screens fill and read.
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class InitCacheDataCmd : Command
{
	public override void Execute()
	{
		Service.Set(new ShopGeneralData());
		new TemporaryCollectedRewardData();
	}
}
