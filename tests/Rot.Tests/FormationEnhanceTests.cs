/*
 * Dispatches the formation-enhance signal with config id 3 and runs one engine frame so the bound
 * command can send. It then checks that the newest PVP_ENHANCE_FORMATION request carries that id.
 */
using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using Sfs2X;
using UnityEngine;
using Xunit;

// Enhancing an arena formation, as the enhance confirm sends it.
[Collection("game")]
public class FormationEnhanceTests
{
    readonly GameServer server;

    public FormationEnhanceTests(GameFixture game)
    {
        server = game.server;
    }

    [Fact]
    public void EnhancingAFormationSendsItsConfigId()
    {
        Service.Get<SignalManager>().sendPvpEnhanceFormationSignal.Dispatch(3);
        EngineLoop.RunFrame();
        Assert.Equal(3, server.Requests.Last(r => r.Command == "PVP_ENHANCE_FORMATION").Params.GetInt("formationConfigId"));
    }
}
