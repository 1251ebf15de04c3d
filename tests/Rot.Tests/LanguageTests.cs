using drataTo.Utils.Core;
using rot.config;
using System.Linq;
using UnityEngine;
using Xunit;

// The language table, mapped as the config download maps it, and the text table the screens read.
[Collection("game")]
public class LanguageTests
{
    public LanguageTests(GameFixture game) { }

    [Fact]
    public void OnlyEnabledLanguagesAreListedInTableOrder()
    {
        ConfigManager configs = Service.Get<ConfigManager>();
        configs.MapValue("SettingConfig", "{\"languages\": {"
            + "\"0\": {\"name\": \"A\", \"type\": \"English\", \"enable\": true},"
            + "\"1\": {\"name\": \"B\", \"type\": \"Vietnam\", \"enable\": false},"
            + "\"2\": {\"name\": \"C\", \"type\": \"Thai\", \"enable\": true}}}");
        string[] names = configs.GetSettingConfig().GetAllLanguages().Select(l => l.name).ToArray();
        configs.MapValue("SettingConfig", Resources.Load<TextAsset>("Config/SettingConfig").text);
        Assert.Equal(new string[] { "A", "C" }, names);
    }

    // The screens show LocalizationText's fields and each refusal's status code name through this table.
    [Fact]
    public void TheTextTableHasARowForEachFixedTextAndStatusCode()
    {
        var keys = Resources.Load<TextAsset>("Config/Localization").text.Split('\n').Select(l => l.Split(',')[0]).ToHashSet();
        Assert.Empty(typeof(LocalizationText).GetFields().Select(f => f.Name).Concat(System.Enum.GetNames(typeof(StatusCode))).Where(k => !keys.Contains(k)));
    }
}
