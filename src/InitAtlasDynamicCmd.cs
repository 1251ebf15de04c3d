// Loads the hero icon atlases, which are loaded on demand, then goes on.
using strange.extensions.command.impl;

public class InitAtlasDynamicCmd : Command
{
    [Inject]
    public EventDelegate onDone { get; set; }

    public override void Execute()
    {
        Utils.LoadAllHeroIconAtlas();
        if (onDone != null)
        {
            onDone.Execute();
        }
    }
}
