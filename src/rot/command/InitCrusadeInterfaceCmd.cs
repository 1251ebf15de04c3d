/*
 * Crusade variant of the PvP interface command that only replaces the result prefab path.
 */
namespace rot.command
{
    public class InitCrusadeInterfaceCmd : InitPvpInterfaceCmd
    {
        #region Override Methods
        protected override string GetResultPrefabPath()
        {
            return "GUIPrefabs/Result/CrusadeResult";
        }
        #endregion
    }
}
