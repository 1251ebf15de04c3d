/*
 * A command step whose constructor and Execute contain no statements.
 */
using UnityEngine;

namespace rot.command
{
    public class InitTowerBattleSceneCmd : strange.extensions.command.impl.Command
    {
        public InitTowerBattleSceneCmd()
        {
        }

        public override void Execute()
        {
        }
    }
}
