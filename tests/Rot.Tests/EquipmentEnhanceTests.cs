/*
 * Opens the enhance screen for a newly added equipment piece, clicks its enhance button and checks
 * the request recorded by the game server. It then answers with a success reply or a refusal
 * notice and checks the piece, the gold and the screen. The constructor saves the selection,
 * clears it and adds the piece. Dispose returns the inventory to the equip state, removes the
 * piece and restores the selection.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// Equipment enhance, from the equipment info's enhance button to the server's reply.
[Collection("game")]
public class EquipmentEnhanceTests : IDisposable
{
    readonly GameServer server;
    readonly SignalManager signals = Service.Get<SignalManager>();
    readonly UserCollectData collect = Service.Get<UserCollectData>();
    readonly EquipmentTelvoDexager equipment = Service.Get<EquipmentTelvoDexager>();
    /// <summary>
    /// The selection in place before the test, put back by Dispose.
    /// </summary>
    readonly EquipmentSelectData selected;
    readonly EquipmentCollectData sword;

    public EquipmentEnhanceTests(GameFixture game)
    {
        server = game.server;
        selected = equipment.GetSelectedData();
        equipment.SetEquipmentSelectData(new EquipmentSelectData());
        // The new piece starts at enhance level 0, as both the +0 label and the refused-enhance
        // check expect.
        sword = collect.AddNewEquipment(1);
    }

    public void Dispose()
    {
        // Returns the inventory to the equip state after the enhance screen was opened.
        signals.changeEquipmentInventoryStateSignal.Dispatch(EquipmentInventoryState.EQUIP);
        // The collection is keyed by the collect id as a string.
        collect.equipment.Remove(sword.collectID.ToString());
        equipment.SetEquipmentSelectData(selected);
    }

    void Send(string cmd, ISFSObject data)
    {
        server.Respond(cmd, data);
        // Runs three engine frames after responding, so the reply's handling and the views it
        // updates have settled before the asserts.
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
    }

    [Fact]
    public void TheEnhanceButtonSendsTheItemAndTheReplyRaisesItsLevelTakesTheGoldAndShowsTheSuccess()
    {
        UserData user = Service.Get<UserData>();
        int gold = user.gold;
        signals.selectMainEquipmentEnhanceSignal.Dispatch(sword.collectID);
        // Two frames give the enhance view time to open and fill its labels.
        for (int i = 0; i < 2; i++) EngineLoop.RunFrame();
        EquipmentEnhanceView view = UnityEngine.Object.FindObjectOfType<EquipmentEnhanceView>();
        Assert.Equal(Utils.GetEquipmentName(sword.GetEquipmentData().GetConfigId()), view.lb_name.text);
        Assert.Equal("+0", view.lb_preEnhance.text);
        Assert.Equal("+1", view.lb_postEnhance.text);
        // The button shows a price of 50 for +0 to +1. The reply below sets gold from its own
        // currentGold, not from this price.
        Assert.Equal("50", view.enhanceGoldView.lb_gold.text);
        UICamera.Click(view.btn_enhance);
        Assert.Equal(sword.collectID, server.Requests.FindLast(r => r.Command == "EQUIPMENT_ENHANCE").Params.GetInt("collectEquipmentId"));

        List<bool> progress = new List<bool>();
        Action<bool> onProgress = p => progress.Add(p);
        // Listens only around the reply, so the list holds just the progress events that the reply
        // raises.
        signals.onEnhanceProgressActivatedSignal.AddListener(onProgress);
        SFSObject reply = new SFSObject();
        reply.PutInt("collectEquipmentId", sword.collectID);
        reply.PutInt("enhanceLv", 1);
        reply.PutBool("success", true);
        // Gold after the reply is this absolute value, so the asserted drop is 100 even though the
        // button showed 50.
        reply.PutLong("currentGold", gold - 100);
        Send("EQUIPMENT_ENHANCE", reply);
        signals.onEnhanceProgressActivatedSignal.RemoveListener(onProgress);
        int goldAfter = user.gold;
        // Gold is restored before asserting, so a failed assert does not leak the change into
        // later tests.
        user.gold = gold;
        Assert.Equal(1, sword.enhanceLv);
        Assert.Equal(gold - 100, goldAfter);
        Assert.Equal(new[] { true }, progress);
        Assert.Equal("+1", view.lb_preEnhance.text);
        Assert.Equal("btn_3_active", view.btn_enhance.GetComponent<UISprite>().spriteName);
    }

    [Fact]
    public void ARefusedEnhanceShowsItsStatus()
    {
        List<ErrorPopupParameter> popups = new List<ErrorPopupParameter>();
        Action<ErrorPopupParameter> onPopup = p => popups.Add(p);
        signals.showErrorPopupSignal.AddListener(onPopup);
        SFSObject status = new SFSObject();
        status.PutUtfString("cmd", "EQUIPMENT_ENHANCE");
        // The notice names the refused command and its code, and the popup text is the localized
        // name of that code.
        status.PutInt("statusCode", (int)StatusCode.EQUIPMENT_ENHANCE_LEVEL_TOO_HIGH);
        Send("NOTIFY_API_STATUS", status);
        signals.showErrorPopupSignal.RemoveListener(onPopup);
        Assert.Equal(Localization.Get("EQUIPMENT_ENHANCE_LEVEL_TOO_HIGH"), Assert.Single(popups).content);
        Assert.Equal(0, sword.enhanceLv);
    }
}
