// Tells the player gold is short; YES opens the gold shop, as the enhance cost views do.
using drataTo.Utils.Core;
using rot.main.config;
using rot.main.telvodexager;
using strange.extensions.command.impl;

public class NotEnoughGoldCmd : Command
{
    public override void Execute()
    {
        SignalManager signalManager = Service.Get<SignalManager>();
        EventDelegate openGoldShop = new EventDelegate(delegate
        {
            signalManager.quickShowChestSignal.Dispatch(DrawShopTab.Gold, new EventDelegate());
        });
        signalManager.showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(string.Empty, LocalizationText.NOT_ENOUGH_GOLD, null, openGoldShop, LocalizationText.NO, LocalizationText.YES));
    }
}
