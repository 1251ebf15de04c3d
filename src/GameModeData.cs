/*
 * Holds shared game-mode state: the current mode, the scene rule system, whether the battle is in
 * play and a victory camera path. All of it is plain get/set state, and the constructor registers
 * the instance with Service so other code can read it through Service.Get.
 */
using drataTo.Utils.Core;
using UnityEngine;

public class GameModeData
{
    GameMode currentMode;
    rot.main.systems.NormalSceneRuleSystem ruleSys;
    string vicCamPath;

    public GameModeData ()
    {
        Service.Set<GameModeData>(this);
    }

    public GameMode CurrentMode
    {
        get
        {
            return currentMode;
        }
        set 
        {
            currentMode = value;
        }
    }

    public rot.main.systems.NormalSceneRuleSystem RuleSystem
    {
        get
        {
            return ruleSys;
        }
        set
        {
            ruleSys = value;
        }
    }

    // Whether the battle is in play: from its ready point to its finish.
    public bool IsInPlay { get; set; }

    public string VictoryCameraPath
    {
        get
        {
            return vicCamPath;
        }
        set
        {
            vicCamPath = value;
        }
    }
}
