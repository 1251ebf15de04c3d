/*
 * Starts selling several items: it sets the socket gem inventory state to NONE, opens a new sell
 * list for the injected CollectType, then signals the sell item mask popup.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.views.collect;

public class StartMultiSellCmd : strange.extensions.command.impl.Command {

	[Inject] public CollectType collectType {get; set;}

	public override void Execute ()
	{
		Service.Get<SocketGemTelvoDexager>().SetSocketGemInventoryState(SocketGemInventoryState.NONE);
		Service.Get<MultiSellData>().NewSellList(collectType);
		Service.Get<SignalManager>().showSellItemMaskPopupSignal.Dispatch(collectType);
	}
}
