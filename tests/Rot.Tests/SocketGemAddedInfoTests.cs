/*
 * For each test, the constructor adds one new equipment whose single socket holds gem collect id
 * 900, registers the gem in the user's collection and opens the gem info popup for it. Confirm
 * requests the popup raises are captured through a listener, so a test can run their callback
 * itself. Dispose removes that listener, hides the popup if it is still open, and takes the gem
 * and the equipment out of the collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// The popup of a gem set in an equipment: remove it (after a confirmation) or pick another for the same socket.
[Collection("game")]
public class SocketGemAddedInfoTests : IDisposable
{
    readonly GameServer server;
    readonly EquipmentCollectData equipment;
    readonly GemCollectData gem;
    readonly SocketGemAddedInfoPopup popup;
    /// <summary>
    /// Each confirm request raised during the test, in order.
    /// </summary>
    readonly List<ConfirmPopupParameter> confirms = new List<ConfirmPopupParameter>();
    readonly Action<ConfirmPopupParameter> onConfirm;

    public SocketGemAddedInfoTests(GameFixture game)
    {
        server = game.server;
        UserCollectData collect = Service.Get<UserCollectData>();
        equipment = collect.AddNewEquipment(1);
        gem = new GemCollectData { collectID = 900, ID = 1 };
        equipment.sockets = new[] { 900 };
        // Links the gem to this equipment, so the popup and the removal reply find it in use.
        gem.SetEquipmentUse(equipment.collectID, false);
        collect.socketGem["900"] = gem;
        onConfirm = p => confirms.Add(p);
        Service.Get<SignalManager>().showConfirmPopupSignal.AddListener(onConfirm);
        Service.Get<SignalManager>().showSocketGemAddedInfoPopupSignal.Dispatch(new ShowSocketGemAddedInfoParameters(gem, null, equipment));
        EngineLoop.RunFrame();
        popup = Service.Get<GameStaticData>().cachePopups[typeof(SocketGemAddedInfoPopup)].GetComponent<SocketGemAddedInfoPopup>();
    }

    public void Dispose()
    {
        Service.Get<SignalManager>().showConfirmPopupSignal.RemoveListener(onConfirm);
        // The popup is hidden only if still active, because some tests close it themselves.
        if (NGUITools.GetActive(popup.gameObject)) NGUITools.SetActive(popup.gameObject, false);
        Service.Get<UserCollectData>().socketGem.Remove("900");
        Service.Get<UserCollectData>().equipment.Remove(equipment.collectID.ToString());
    }

    [Fact]
    public void RemovingAsksFirstThenSendsTheEquipmentAndSocket()
    {
        Assert.True(NGUITools.GetActive(popup.gameObject));
        Assert.True(NGUITools.GetActive(popup.infoView.gameObject));
        UICamera.Click(popup.btnRemove);
        ConfirmPopupParameter confirm = Assert.Single(confirms);
        int sent = server.Requests.Count;
        // Executes the captured confirm callback, as tapping confirm would.
        confirm.onConfirm.Execute();
        EngineLoop.RunFrame();
        // Only requests after sent are searched, and exactly one must be the removal. It must
        // carry the equipment id and socket index 0, the gem's slot in sockets.
        GameServer.Request request = Assert.Single(server.Requests.Skip(sent), r => r.Command == "REMOVE_SOCKET_GEM_FROM_EQUIPMENT");
        Assert.Equal(equipment.collectID, request.Params.GetInt("equipmentCollectId"));
        Assert.Equal(0, request.Params.GetInt("socket"));
    }

    [Fact]
    public void ARemovalConfirmedByTheServerFreesTheGemIsToldAndClosesThePopup()
    {
        List<ErrorPopupParameter> notices = new List<ErrorPopupParameter>();
        Action<ErrorPopupParameter> onNotice = p => notices.Add(p);
        Service.Get<SignalManager>().showErrorPopupSignal.AddListener(onNotice);
        SFSObject reply = new SFSObject();
        reply.PutInt("equipmentCollectId", equipment.collectID);
        reply.PutInt("socket", 0);
        // The reply arrives without a request from this test. The popup opened in the constructor
        // is expected to close, socket 0 to become 0, and the gem's equipment link to become -1.
        server.Respond("REMOVE_SOCKET_GEM_FROM_EQUIPMENT", reply);
        EngineLoop.RunFrame();
        Service.Get<SignalManager>().showErrorPopupSignal.RemoveListener(onNotice);
        Assert.Equal(string.Format(LocalizationText.REMOVE_GEM_SUCCESS_TEXT, Utils.GetSocketGemName(1), Utils.GetEquipmentName(equipment.GetEquipmentData().GetConfigId())), Assert.Single(notices).content);
        Assert.False(NGUITools.GetActive(popup.gameObject));
        Assert.Equal(0, equipment.sockets[0]);
        Assert.Equal(-1, gem.GetEquipmentUsed());
    }

    [Fact]
    public void ReplacingOpensTheEquipPopupForTheSameEquipmentAndClosesThisOne()
    {
        List<ShowSocketGemEquipParameters> opened = new List<ShowSocketGemEquipParameters>();
        Action<ShowSocketGemEquipParameters> onOpen = p => opened.Add(p);
        Service.Get<SignalManager>().showSocketGemEquipPopupSignal.AddListener(onOpen);
        UICamera.Click(popup.btnReplace);
        EngineLoop.RunFrame();
        Service.Get<SignalManager>().showSocketGemEquipPopupSignal.RemoveListener(onOpen);
        // The equip popup opened by the replace button is hidden so it doesn't stay open for later
        // tests.
        NGUITools.SetActive(Service.Get<GameStaticData>().cachePopups[typeof(SocketGemEquipPopup)], false);
        Assert.Same(equipment, Assert.Single(opened).equipmentCollectData);
        Assert.False(NGUITools.GetActive(popup.gameObject));
    }
}
