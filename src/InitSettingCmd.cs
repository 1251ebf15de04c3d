// Applies the player's saved settings: the graphics level the main screen also reads.
using rot.main.signals;
using strange.extensions.command.impl;

public class InitSettingCmd : Command
{
	[Inject]
	public ChangeGraphicsSettingSignal changeGraphicsSettingSignal { get; set; }

	public override void Execute()
	{
		changeGraphicsSettingSignal.Dispatch((GraphicsLevel)PlayerPrefsX.GetInt("graphicsSetting", (int)GraphicsLevel.HIGH));
	}
}
