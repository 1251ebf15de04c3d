/*
 * Tests HalloweenTelvoDexager.IsEnable under chosen tutorial progress and event config. Gate sets
 * the player's scenario progress to either a cleared MAP_1_2_TRIGGER or nothing, and maps an
 * EventConfig holding one event of the given type and id with a very wide date range. It reads the
 * gate, then restores the progress and reloads the bundled config.
 */
using drataTo.Utils.Core;
using rot.main.halloween;
using UnityEngine;
using Xunit;

// The Halloween gate the main screen reads for its Halloween button.
[Collection("game")]
public class HalloweenTests
{
    public HalloweenTests(GameFixture game) { }

    static bool Gate(bool tutorialDone, string type, int id)
    {
        ConfigManager configs = Service.Get<ConfigManager>();
        WorldMapData map = Service.Get<WorldMapData>();
        ScenarioProgress[] progress = map.scenarioProgresses;
        // The basic tutorial counts as done when the trigger scenario has a progress entry, here
        // with bestTime 30.
        map.scenarioProgresses = tutorialDone
            ? new ScenarioProgress[] { new ScenarioProgress { scenarioId = TutorialManager.MAP_1_2_TRIGGER, bestTime = 30 } }
            : new ScenarioProgress[0];
        // A null type maps "{}", a config with no events; "EventHalloween" with id 5 gives a
        // single event keyed "5".
        configs.MapValue("EventConfig", type == null ? "{}" : "{\"events\": {\"" + id + "\": {\"id\": " + id + ", \"type\": \"" + type
            + "\", \"from\": \"2000-01-01 00:00:00\", \"to\": \"2999-01-01 00:00:00\"}}}");
        bool open = Service.Get<HalloweenTelvoDexager>().IsEnable();
        map.scenarioProgresses = progress;
        // The bundled EventConfig is mapped back so later tests see the real events.
        configs.MapValue("EventConfig", Resources.Load<TextAsset>("Config/EventConfig").text);
        return open;
    }

    [Fact]
    public void TheGateOpensForAnActiveHalloweenEventOnceTheBasicTutorialIsDone()
    {
        Assert.True(Gate(true, "EventHalloween", 5));
        Assert.False(Gate(false, "EventHalloween", 5));
        Assert.False(Gate(true, null, 0));
    }

    [Fact]
    public void OnlyTheReleaseEventNumbered200000AlsoOpensIt()
    {
        // The release type opens the gate only for id 200000, not for 200001.
        Assert.True(Gate(true, "ReleaseNewHeroes", 200000));
        Assert.False(Gate(true, "ReleaseNewHeroes", 200001));
    }
}
