// Switches the texts to the chosen language and tells the views that show language-dependent text.
using rot.main.signals;
using strange.extensions.command.impl;

public class ChangeLanguageSettingCmd : Command
{
    [Inject]
    public string language { get; set; }

    [Inject]
    public OnChangeLaguageSettingSignal onChangeLaguageSettingSignal { get; set; }

    [Inject]
    public OnRefreshLanguageSettingUISignal onRefreshLanguageSettingUISignal { get; set; }

    public override void Execute()
    {
        Localization.language = language;
        onChangeLaguageSettingSignal.Dispatch();
        onRefreshLanguageSettingUISignal.Dispatch();
    }
}
