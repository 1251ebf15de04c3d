/*
 * Feeds edited copies of a guest user snapshot through the finish-user-data signal, then checks
 * the user, collection and team services that result. Take maps the JSON onto the network user
 * type before dispatching. The services read after a Take are the ones it produced, so the tests
 * read them fresh through Service.Get. Dispose takes the guest snapshot again and then registers
 * the instances captured at construction.
 */
using System;
using System.IO;
using System.Text.Json.Nodes;
using drataTo.Utils.Core;
using rot.main.signals;
using Xunit;

// The server's user snapshot turned into the client's player, collection and teams.
[Collection("game")]
public class UserSnapshotTests : IDisposable
{
    readonly UserData user = Service.Get<UserData>();
    readonly UserCollectData collection = Service.Get<UserCollectData>();
    readonly UserTeam teams = Service.Get<UserTeam>();
    /// <summary>
    /// The guest snapshot is read from the test output directory and reused unedited by Dispose.
    /// </summary>
    readonly string guest = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "GuestUserData.json"));

    public void Dispose()
    {
        Take(guest);
        // After the guest take, the instances captured at construction are registered again so
        // other tests keep the services they started with.
        Service.Set<UserData>(user);
        Service.Set<UserCollectData>(collection);
        Service.Set<UserTeam>(teams);
    }

    // As the program takes the user variable: through JSON onto rot.net.UserData, then the signal.
    static void Take(string json)
    {
        GuildAccountRequestTests.Signal<FinishGetUserDataSignal>().Dispatch(LitJson.JsonMapper.ToObject<rot.net.UserData>(json));
    }

    [Fact]
    public void EquipmentKnowsItsHeroAndAGemItsEquipment()
    {
        JsonObject data = JsonNode.Parse(guest).AsObject();
        JsonObject inventory = data["inventoryData"].AsObject();
        // Puts equipment 5 in the first slot of the first hero; the other four slots are 0.
        inventory["heroCollectItems"][0]["equipmentIds"] = new JsonArray(5, 0, 0, 0, 0);
        // Equipment 5 has gem 9 in its socket; equipment 6 has only a 0 in its socket.
        inventory["equipmentCollectItems"] = new JsonArray(
            new JsonObject { ["collectId"] = 5, ["sockets"] = new JsonArray(9), ["uncompressedConfigId"] = new JsonObject { ["id"] = 1 } },
            new JsonObject { ["collectId"] = 6, ["sockets"] = new JsonArray(0), ["uncompressedConfigId"] = new JsonObject { ["id"] = 2 } });
        inventory["socketGemCollectItems"] = new JsonArray(new JsonObject { ["collectId"] = 9, ["configId"] = 1 });
        Take(data.ToJsonString());
        UserCollectData taken = Service.Get<UserCollectData>();
        // Links resolve both ways: equipment 5 to hero 1, unused equipment 6 to -1, and gem 9 to
        // equipment 5.
        Assert.Equal(1, taken.GetEquipmentCollectData(5).GetCurrentHeroUse());
        Assert.Equal(-1, taken.GetEquipmentCollectData(6).GetCurrentHeroUse());
        Assert.Equal(5, taken.GetGemCollectData(9).GetEquipmentUsed());
    }

    [Fact]
    public void TheFirstTeamOfAPurposeIsKeptAndCloneAndCrusadeTeamsAreAlwaysThere()
    {
        JsonObject data = JsonNode.Parse(guest).AsObject();
        // Appends a second team for purpose 1 with formation 4 and hero 1 in the second slot,
        // after the snapshot's own team for that purpose.
        data["teamData"]["teams"].AsArray().Add(new JsonObject { ["purpose"] = 1, ["formationId"] = 4, ["heroes"] = new JsonArray(0, 1, 0, 0, 0) });
        Take(data.ToJsonString());
        UserTeam taken = Service.Get<UserTeam>();
        // Formation 1 with hero 1 in the first slot means the earlier team won and the appended
        // one was dropped.
        Assert.Equal(1, taken.data[Purpose.SCENARIO_1].formationID);
        Assert.Equal(1, taken.data[Purpose.SCENARIO_1].heroes[0]);
        Assert.Equal(0, taken.data[Purpose.CLONE].heroes[0]);
        // The crusade team exists with all five slots at -1.
        Assert.Equal(new[] { -1, -1, -1, -1, -1 }, taken.data[Purpose.CRUSADE].heroes);
        // The player's gold, 500, also comes from the snapshot.
        Assert.Equal(500, Service.Get<UserData>().gold);
    }
}
