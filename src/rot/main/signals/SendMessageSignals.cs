using strange.extensions.signal.impl;
using Sfs2X.Entities;


namespace rot.main.signals
{
    /// <summary>
    /// The scene-loading signals have no payload, so whatever they need must come from their
    /// listeners.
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
}
