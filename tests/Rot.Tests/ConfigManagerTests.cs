/*
 * Checks that the config getter keeps its parsed object: repeated calls return one instance, and
 * mapping text again yields a new instance that is then kept in turn.
 */
using drataTo.Utils.Core;
using UnityEngine;
using Xunit;

// The bundled configs: parsed once on first use, parsed again after new text is mapped.
[Collection("game")]
public class ConfigManagerTests
{
    [Fact]
    public void AConfigIsParsedOnceAndMappingNewTextParsesItAgain()
    {
        ConfigManager configs = Service.Get<ConfigManager>();
        ArenaTeamFormationConfig first = configs.GetArenaTeamFormationConfig();
        Assert.Same(first, configs.GetArenaTeamFormationConfig());
        string shipped = Resources.Load<TextAsset>("Config/ArenaTeamFormationConfig").text;
        // The same shipped text is mapped, so only object identity, not content, can show the
        // config was parsed again.
        configs.MapConfig<ArenaTeamFormationConfig>(shipped);
        ArenaTeamFormationConfig again = configs.GetArenaTeamFormationConfig();
        Assert.NotSame(first, again);
        Assert.Same(again, configs.GetArenaTeamFormationConfig());
    }
}
