/*
 * Tower variant of InitInterfaceCmd: it loads the TowerInterface prefab from Resources as a child
 * of the given root and returns the TowerResult prefab path as the result prefab.
 */
using UnityEngine;

namespace rot.command
{
    public class InitTowerInterfaceCmd : InitInterfaceCmd
    {
        public InitTowerInterfaceCmd()
        {
        }

        protected override GameObject CreateInterfacePanel(GameObject root)
        {
            return NGUITools.AddChild(root, Resources.Load("GUIPrefabs/Ingame/TowerInterface") as GameObject);
        }

        protected override string GetResultPrefabPath()
        {
            return "GUIPrefabs/Result/TowerResult";
        }
    }
}
