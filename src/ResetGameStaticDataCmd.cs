/*
 * Clears shared session state: resets the arena cache and GameStaticData, then switches off the
 * monster spawn override in the AI editor tools.
 */
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class ResetGameStaticDataCmd : Command
{
    public ResetGameStaticDataCmd()
    {
    }

    public override void Execute()
    {
        Service.Get<rot.main.telvodexager.ArenaCacheData>().Reset();
        GameStaticData gs = Service.Get<GameStaticData>();
        gs.Reset();
        ScriptableObjectData.aiEditorTools.overrideMonsterSpawn = false;
    }
}
