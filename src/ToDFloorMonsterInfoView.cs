/*
 * Lists the distinct monsters that spawn on the selected tower floor. A changed floor triggers a
 * rebuild, which looks up the floor's dungeon, collects the mob spawns from each of its scenes,
 * removes duplicate monster IDs and fills icon slots in order. Tower changes are only stored, so
 * the tower must be set before the floor.
 */
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;

public class ToDFloorMonsterInfoView : View
{
    public ToDFloorMonsterIconView[] monster_icon;

    UITable table;

    int currentFloor;
    int currentTower;

    void Awake()
    {
        table = GetComponentInChildren<UITable>();
        // The table is laid out once, on Awake.
        table.Reposition();
    }

    public void Init(int tower, int floor)
    {
        ChangeTower(tower);
        ChangeFloor(floor);
    }

    public void ChangeFloor(int floor)
    {
        currentFloor = floor;
        UpdateMonsterInfo();
    }

    public void ChangeTower(int tower)
    {
        currentTower = tower;
    }

    public void QuickMoveToFloor(int[] arr)
    {
        ChangeTower(arr[0]);
        ChangeFloor(arr[1]);
    }

    void HideMonsterInfo()
    {
        for (int i = 0; i < monster_icon.Length; i++)
            monster_icon[i].Hide();
    }

    public void UpdateMonsterInfo()
    {
        // Every icon is hidden first, so a floor with no dungeon or fewer monsters leaves no icons
        // from the previous floor.
        HideMonsterInfo();
        // The dungeon key combines tower and floor: tower 2, floor 15 gives 2015.
        DungeonInfo dungeon = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(currentTower * 1000 + currentFloor);
        if (dungeon == null)
            return;

        SceneInfo[] sceneList = Service.Get<ConfigManager>().GetDungeonConfig().GetScenes(dungeon.id, dungeon.maxScene);

        List<MobSpawnInfo> mobSpawnList = new List<MobSpawnInfo>();
        for (int i = 0; i < sceneList.Length; i ++)
            if (sceneList[i] != null)
                mobSpawnList.AddRange(Service.Get<ConfigManager>().GetMobSpawnConfig().FindMobSpawnsInScene(sceneList[i].id));

        List<int> monsterID = new List<int>();
        for (int i = 0; i < mobSpawnList.Count; i++)
        {
            MobSpawnInfo info = mobSpawnList[i];
            // Keeps the order in which each ID is first seen, so spawns of 7, 3, 7, 5 give the
            // icon order 7, 3, 5.
            if (!monsterID.Contains(info.id))
                monsterID.Add(info.id);
        }

        for (int i = 0; i < monsterID.Count; i++)
        {
            // Monsters beyond the number of icon slots are not shown.
            if (i < monster_icon.Length)
                monster_icon[i].Show(monsterID[i]);
        }

    }

}
