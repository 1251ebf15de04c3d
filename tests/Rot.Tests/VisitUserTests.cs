/*
 * Checks the visit-user flow in two stages. Dispatching the visit signal must raise exactly one
 * confirm popup, with the visited name in its prompt. Running that popup's confirm action must
 * store the team id and exit delegate in the shared static data. It must also send one user-detail
 * read for the visited user id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using Sfs2X;
using UnityEngine;
using Xunit;

// Visiting another user: a confirmation first, then the read of that user's details.
[Collection("game")]
public class VisitUserTests
{
    readonly GameServer server;

    public VisitUserTests(GameFixture game)
    {
        server = game.server;
    }

    [Fact]
    public void AConfirmedVisitKeepsTheTeamAndReadsTheUser()
    {
        List<ConfirmPopupParameter> popups = new List<ConfirmPopupParameter>();
        Action<ConfirmPopupParameter> onPopup = p => popups.Add(p);
        SignalManager signals = Service.Get<SignalManager>();
        // The listener is removed right after the dispatch, so the list holds only popups raised
        // by this one signal.
        signals.showConfirmPopupSignal.AddListener(onPopup);
        EventDelegate exit = new EventDelegate(() => { });
        // The array carries the name first and the id second: "Zed" must appear in the prompt and
        // "u9" in the request.
        signals.showVisitUserConfirmPopupSignal.Dispatch(Purpose.SCENARIO_1, new[] { "Zed", "u9" }, exit);
        signals.showConfirmPopupSignal.RemoveListener(onPopup);
        ConfirmPopupParameter popup = Assert.Single(popups);
        Assert.Equal(string.Format(LocalizationText.DO_YOU_WANT_VISIT, "Zed"), popup.content);
        // The request count is taken before confirming, so the Skip on the later line looks only
        // at requests sent by the confirm; Single fails on zero or on two reads.
        int sent = server.Requests.Count;
        popup.onConfirm.Execute();
        EngineLoop.RunFrame();
        VisitUserParameter visit = Service.Get<GameStaticData>().visitUserParameter;
        // The shared parameter is cleared before any assert, so a failing assert still leaves no
        // stale visit for other tests in the collection.
        Service.Get<GameStaticData>().visitUserParameter = null;
        Assert.Equal(Purpose.SCENARIO_1, visit.teamId);
        Assert.Same(exit, visit.exitDelegate);
        GameServer.Request read = server.Requests.Skip(sent).Single(r => r.Command == "READ_USER_DETAIL_INFO");
        Assert.Equal("u9", read.Params.GetUtfString("userId"));
    }
}
