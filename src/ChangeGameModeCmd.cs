/*
 * Writes the injected game mode into the shared game mode data as the current mode.
 */
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class ChangeGameModeCmd : Command
{
    #region Inject
    [Inject]
    public GameMode mode { get; set; }
    #endregion

    #region Override Methods
    public override void Execute()
    {
        Service.Get<GameModeData>().CurrentMode = mode;
    }
    #endregion
}
