/*
 * Tower variant of the battle-start camera setup. On the final floor it uses a boss start camera
 * path suffixed with the dungeon ID and targets tag "b"; on other floors it keeps the base path
 * and tag. Victory always uses the boss win path.
 */
using rot.main.telvodexager;
using drataTo.Utils.Core;

namespace rot.command
{
    public class SetupTowerCamCmd : SetupCamStartBattleCmd
    {
        #region Override Methods
        protected override string GetStartCamPath()
        {
            if (IsFinalFloor())
            {
                return "Effect/Effect_Camera/Path/TowerBossStartCam_" + Service.Get<DungeonData>().CurrentDungeon.id;
            }
            return base.GetStartCamPath();
        }

        protected override string GetVictoryCamPath()
        {
            return "Effect/Effect_Camera/Path/LeaderWinBossCam";
        }

        protected override string GetStartTargetTag()
        {
            if (IsFinalFloor())
            {
                return "b";
            }
            return base.GetStartTargetTag();
        }
        #endregion

        #region Private Methods
        private bool IsFinalFloor()
        {
            DungeonInfo currentDungeon = Service.Get<DungeonData>().CurrentDungeon;
            // Example: mapID 5000 and dungeon ID 5012 give lvPerLine 5 and floor 12.
            int lvPerLine = currentDungeon.mapID / 1000;
            int floor = currentDungeon.id - currentDungeon.mapID;
            return Service.Get<TowerOfDevilsManager>().IsFinalFloor(lvPerLine, floor);
        }
        #endregion
    }
}
