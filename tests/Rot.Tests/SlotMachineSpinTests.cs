/*
 * Follows one free spin of the slot machine. The popup is opened from its signal and the free
 * button clicked. The fake server then answers the spin command with a reply built from SFS
 * objects, and frames run until the collect-gift signal fires. The user's slot machine data is
 * saved first and restored afterwards. The block-input popup is read once right after the click
 * and once after the reward shows.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// A slot machine spin from its button to the end of its roll: the won reward is shown and the input freed.
[Collection("game")]
public class SlotMachineSpinTests
{
    readonly GameServer server;

    public SlotMachineSpinTests(GameFixture game)
    {
        server = game.server;
    }

    [Fact]
    public void ASpinRollsToTheServersRewardShowsItAndFreesTheInput()
    {
        UserData user = Service.Get<UserData>();
        SlotMachineData saved = user.slotMachineData;
        SignalManager signals = Service.Get<SignalManager>();
        signals.showSlotMachinePopupSignal.Dispatch();
        EngineLoop.RunFrame();
        SlotMachinePopup popup = Service.Get<GameStaticData>().GetCachePopup(typeof(SlotMachinePopup)).GetComponent<SlotMachinePopup>();
        UICamera.Click(popup.btnFree);
        GameObject block = Service.Get<GameStaticData>().GetCachePopup(typeof(BlockInputPopup));
        bool blocked = block.activeSelf;
        List<GiftInfo> shown = null;
        Action<CollectGiftParameter> onShow = p => shown = p.gifts;
        signals.showCollectGiftPopupSignal.AddListener(onShow);
        SFSObject reply = new SFSObject();
        SFSObject session = new SFSObject();
        session.PutInt("spinCount", 1);
        // The reply nests luckyCoin and one session, with spin count 1 and received reward 9,
        // under slotMachineData.sessionData.sessions. The test expects this to show as a single
        // gift of quantity 1500.
        session.PutIntArray("receivedRewards", new[] { 9 });
        SFSArray sessions = new SFSArray();
        sessions.AddSFSObject(session);
        SFSObject sessionData = new SFSObject();
        sessionData.PutSFSArray("sessions", sessions);
        SFSObject data = new SFSObject();
        data.PutUtfString("luckyCoin", "3");
        data.PutSFSObject("sessionData", sessionData);
        reply.PutSFSObject("slotMachineData", data);
        server.Respond("SLOT_MACHINE_DO_SPIN", reply);
        // Up to 400 half-second frames give the roll time to finish. The loop stops as soon as the
        // gift signal has set shown.
        for (int i = 0; i < 400 && shown == null; i++) EngineLoop.RunFrame(0.5f);
        signals.showCollectGiftPopupSignal.RemoveListener(onShow);
        bool freed = !block.activeSelf;
        user.slotMachineData = saved;
        popup.Hide();
        Assert.True(blocked);
        GiftInfo gift = Assert.Single(shown);
        Assert.Equal(1500, gift.quantity);
        Assert.True(freed);
    }
}
