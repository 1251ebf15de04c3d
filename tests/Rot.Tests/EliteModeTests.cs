/*
 * Maps a hand-written elite-mode table through the config manager and reads quest values for one
 * entry and for a missing id. It then maps the bundled table back before asserting, so a failure
 * still leaves the shared config intact.
 */
using drataTo.Utils.Core;
using rot.config;
using System.Linq;
using UnityEngine;
using Xunit;

// The elite-mode table, mapped as the config download maps it.
[Collection("game")]
public class EliteModeTests
{
    public EliteModeTests(GameFixture game) { }

    [Fact]
    public void QuestsComeInTheirConfiguredOrderOnceEachHoweverOftenLookedUp()
    {
        ConfigManager configs = Service.Get<ConfigManager>();
        configs.MapValue("EliteModeConfig", "{\"info\": {\"9\": {\"id\": 9, \"questKey\": [1, 2, 3, 1], \"questValue\": [10, 20, 30, 40]}},"
            + "\"questOrder\": {\"1\": {\"questKey\": 1, \"order\": 3}, \"2\": {\"questKey\": 2, \"order\": 1}, \"3\": {\"questKey\": 3, \"order\": 2}}}");
        EliteModeConfig elite = configs.GetEliteModeConfig();
        elite.GetEliteModeInfo(9);
        // Sorting by questOrder gives key 2 (order 1) as 20, key 3 as 30 and key 1 as 10. The
        // repeated key 1 with 40 is dropped, and the discarded first lookup adds nothing.
        double[] values = elite.GetEliteModeInfo(9).questInfo.Select(q => q.value).ToArray();
        EliteModeInfo missing = elite.GetEliteModeInfo(8);
        configs.MapValue("EliteModeConfig", Resources.Load<TextAsset>("Config/EliteModeConfig").text);
        Assert.Equal(new double[] { 20, 30, 10 }, values);
        Assert.Null(missing);
    }
}
