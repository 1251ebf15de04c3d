// Keeps the chosen graphics level for the next start; the main screen applies it through its mediator.
using strange.extensions.command.impl;

public class ChangeGraphicsSettingCmd : Command
{
    [Inject]
    public GraphicsLevel level { get; set; }

    public override void Execute()
    {
        PlayerPrefsX.SetInt("graphicsSetting", (int)level);
    }
}
