/*
 * Selects a main piece with collect id 42 in the primary weapon slot, opens the rank-up confirm
 * popup and clicks its rank-up button. It then checks that the popup closed and that the last
 * rank-up request carries 42.
 */
using System.Linq;
using drataTo.Utils.Core;
using rot.config;
using rot.main.telvodexager;
using Sfs2X;
using UnityEngine;
using Xunit;

// Equipment rank-up, as the confirm popup sends it.
[Collection("game")]
public class EquipmentRankUpTests
{
    readonly GameServer server;

    public EquipmentRankUpTests(GameFixture game)
    {
        server = game.server;
    }

    [Fact]
    public void ConfirmingTheRankUpSendsTheMainEquipmentId()
    {
        EquipmentTelvoDexager equipment = Service.Get<EquipmentTelvoDexager>();
        EquipmentSelectData selected = equipment.GetSelectedData();
        equipment.SetEquipmentSelectData(new EquipmentSelectData(EquipmentSlot.PRIMARY_WEAPON, 42, true));
        Service.Get<SignalManager>().showEquipmentRankUpConfirmPopupSignal.Dispatch();
        EngineLoop.RunFrame();
        EquipmentRankUpConfirmPopup popup = Object.FindObjectOfType<EquipmentRankUpConfirmPopup>();
        UICamera.Click(popup.btn_rankUp);
        EngineLoop.RunFrame();
        // The earlier selection is restored before asserting, so a failing assert does not leave
        // 42 selected for later tests.
        equipment.SetEquipmentSelectData(selected);
        Assert.False(popup.gameObject.activeSelf);
        Assert.Equal(42, server.Requests.Last(r => r.Command == "EQUIPMENT_RANK_UP").Params.GetInt("collectEquipmentId"));
    }
}
