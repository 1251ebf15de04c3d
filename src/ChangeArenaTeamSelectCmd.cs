// Switches the arena screens between the attack and the defense team.
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using strange.extensions.command.impl;

public class ChangeArenaTeamSelectCmd : Command
{
    [Inject]
    public ArenaTeamType type { get; set; }

    [Inject]
    public OnChangeArenaTeamSelectSignal onChangeArenaTeamSelectSignal { get; set; }

    public override void Execute()
    {
        Service.Get<GameStaticData>().arenaTeamType = type;
        onChangeArenaTeamSelectSignal.Dispatch();
    }
}
