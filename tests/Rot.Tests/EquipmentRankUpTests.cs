using System.Linq;
using drataTo.Utils.Core;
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
    public void RankingUpSendsTheMainEquipmentId()
    {
        Service.Get<SignalManager>().sendEquipmentRankUpSignal.Dispatch(42);
        EngineLoop.RunFrame();
        Assert.Equal(42, server.Requests.Last(r => r.Command == "EQUIPMENT_RANK_UP").Params.GetInt("collectEquipmentId"));
    }
}
