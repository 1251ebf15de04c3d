/*
 * Declares parameterless signals whose names point to loading scenes or entering battle modes.
 * Each is dispatched with no arguments, so listeners get no data from the signal itself and must
 * read any state from elsewhere.
 */
using strange.extensions.signal.impl;
using Sfs2X.Entities;


namespace rot.main.signals
{
    /// <summary>
    /// Braced empty body, equivalent to the one-line declarations below.
    /// </summary>
    public class LoadSignInSceneSignal : Signal
    {

    }

    public class LoadMainSceneSignal : Signal { }
    public class LoadSelectHeroSceneSignal : Signal { }
    public class OpenMapEditorSignal : Signal { }
    public class OpenTeamEditorSignal : Signal { }
    public class StartBattleArenaSignal : Signal { }
    public class StartTutorialDungeonSignal : Signal { }
    public class StartDailyDungeonSignal : Signal { }
    public class EnterPvPArenaSignal : Signal { }
    public class EnterCaveBattleArenaSignal : Signal { }
    public class EnterCrusadeBattleSignal : Signal { }
    public class EnterTowerTutorialSignal : Signal { }
    public class StartDefenseDungeonSignal : Signal { }
    public class StartGuildDungeonSignal : Signal { }
    /// <summary>
    /// Like the others, it has no payload; a separate class is the only way to give it listeners
    /// distinct from the rest.
    /// </summary>
    public class ChangeBattleSceneSignal : Signal { }
    /// <summary>
    /// The last parameterless signal in the namespace; its Dispatch takes no arguments.
    /// </summary>
    public class GotoNextTowerWaveSignal : Signal { }
}
