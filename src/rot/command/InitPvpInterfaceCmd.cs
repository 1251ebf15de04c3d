/*
 * Supplies the PvP versions of the in-game interface hooks: the PvPInterface prefab added as a
 * child of the given root, the PvPResult prefab path, and warning-mask and member-info-container
 * hooks whose bodies are empty.
 */
using strange.extensions.command.impl;
using rot.main.telvodexager;
using UnityEngine;

namespace rot.command
{
    public class InitPvpInterfaceCmd : InitInterfaceCmd
    {
        public InitPvpInterfaceCmd()
        {
        }

        protected override GameObject CreateInterfacePanel(GameObject root)
        {
            return NGUITools.AddChild(root, Resources.Load("GUIPrefabs/Ingame/PvPInterface") as GameObject);
        }

        protected override string GetResultPrefabPath()
        {
            return "GUIPrefabs/Result/PvPResult";
        }

        protected override void CreateWarningMask(GameObject root)
        {
        }

        protected override void CreateMemberInfoContainer(GameObject root)
        {
        }
    }
}
