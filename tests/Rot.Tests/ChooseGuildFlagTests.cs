using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// The guild flag choice from its signal: a flag each of the flag table, and confirming a tapped
// flag hands its id on.
[Collection("game")]
public class ChooseGuildFlagTests
{
    public ChooseGuildFlagTests(GameFixture game) { }

    [Fact]
    public void EveryFlagIsListedAndTheTappedOneIsChosen()
    {
        Service.Get<SignalManager>().showChooseGuildFlagPopupSignal.Dispatch(2);
        ChooseGuildFlagPopup popup = Service.Get<GameStaticData>().cachePopups[typeof(ChooseGuildFlagPopup)].GetComponent<ChooseGuildFlagPopup>();
        GuildFlagView[] flags = popup.table.GetComponentsInChildren<GuildFlagView>(true);
        int chosen = -1;
        System.Action<int> listen = id => chosen = id;
        Service.Get<SignalManager>().changeGuildFlagIdSignal.AddListener(listen);
        UICamera.Click(flags[2].gameObject);
        UICamera.Click(popup.btn_confirm);
        Service.Get<SignalManager>().changeGuildFlagIdSignal.RemoveListener(listen);
        Assert.Equal(new[] { 1, 2, 3 }, flags.Select(f => f.id));
        Assert.Equal(3, chosen);
        Assert.False(popup.gameObject.activeSelf);
    }
}
