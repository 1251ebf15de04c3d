/*
 * Test screen that builds a hero team from typed hero IDs, levels, enhance levels and item IDs,
 * writes it into DungeonTeamTelvoDexager and shows member 0's stats in InfoGrid rows. Start fills
 * the inputs, creates the rows, then hooks every input so each submit or item change reruns
 * CreateStatsUI. Grid children are reached by index: 0 to 2 are header rows, and each later row
 * holds one public EntityAbilities property. The Enter methods and TestMonster save the map and
 * dungeon numbers in GameStaticData, which Start reads back, then dispatch a dungeon id and a node
 * name.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using System.Reflection;
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class TeamUIController : MonoBehaviour
{
    /* ===== Heroes page ===== */
    public UIInput[] IDMembers;
    public UIInput[] LvMembers;
    public UIInput[] enhanceLv;
    public ItemEditorUIController[] ItemMembers;
    public UIGrid InfoGrid;
    public UILabel buff;
    public UIInput sceneName;
    public UIInput mapID;
    public UIInput dungID;
    public UILabel power;
    public UIInput lb_monster;
    /// <summary>
    /// Prefab loaded in Start and cloned for every InfoGrid row, so it must be set before
    /// CreateObjStat runs.
    /// </summary>
    GameObject row;

    void Start()
    {
        RotAssetLoader assetLoader = Service.Get<RotAssetLoader>();
        row = assetLoader.Load<GameObject>("GUIPrefabs/RowInfo");
        DungeonTeamTelvoDexager teamData = Service.Get<DungeonTeamTelvoDexager>();
        // LoadData runs first so the dev-tool override can replace its IDs and levels. The
        // override arrays are indexed by input slot, so they need at least IDMembers.Length
        // entries.
        LoadData();
        if (ScriptableObjectData.devTools.isOverrideTeam)
        {
            for (int i = 0; i < IDMembers.Count(); i++)
            {
                IDMembers[i].value = ScriptableObjectData.devTools.team[i] + "";
                LvMembers[i].value = ScriptableObjectData.devTools.level[i] + "";
            }
        }

        for (int i = 0; i < IDMembers.Count(); i++)
        {
            // Every ID, level and enhance input recomputes the whole team on submit, not just its
            // own slot.
            IDMembers[i].onSubmit.Add(new EventDelegate(() =>
            {
                CreateStatsUI();
            }));
        }

        for (int i = 0; i < LvMembers.Count(); i++)
        {
            LvMembers[i].onSubmit.Add(new EventDelegate(() =>
            {
                CreateStatsUI();
            }));
        }

        for (int i = 0; i < enhanceLv.Length; i++)
        {
            enhanceLv[i].onSubmit.Add(new EventDelegate(() =>
            {
                CreateStatsUI();
            }));
        }

        for (int i = 0; i < ItemMembers.Length; i++)
        {
            HeroData hd = teamData.GetMemberData(i);
            for (int j = 0; j < ItemMembers[i].itemIDs.Length; j++)
            {
                // "-1" marks an empty item slot; CreateStatsUI skips slots holding it.
                ItemMembers[i].itemIDs[j].value = "-1";
            }
            ItemMembers[i].On_UpdateItem += CreateStatsUI;
        }

        // Restores the map and dungeon numbers saved by the last Enter call: index 0 is the map
        // and index 1 the dungeon.
        int[] loadedID = Service.Get<GameStaticData>().editorSaveDungeonId;
        if (loadedID != null)
        {
            mapID.value = loadedID[0].ToString();
            dungID.value = loadedID[1].ToString();
        }
        // The rows must exist before CreateStatsUI writes into grid children by index.
        CreateObjStat();
        CreateStatsUI();

        if (!string.IsNullOrEmpty(Service.Get<GameStaticData>().testMonsterId))
        {
            lb_monster.value = Service.Get<GameStaticData>().testMonsterId;
        }
    }

    /// <summary>
    /// Clears any monster override set by TestMonster and hands the current team to GameStaticData.
    /// Dungeon id is (map - 1) * 12 + dungeon, so map 2, dungeon 3 gives 15. int.Parse throws if
    /// either field is not a whole number.
    /// </summary>
    public void EnterBattle()
    {
        Service.Get<GameStaticData>().overrideMobSpawnParameter = null;
        int mapId = int.Parse(mapID.value);
        int dungeonId = int.Parse(dungID.value);
        Service.Get<GameStaticData>().editorSaveDungeonId = new int[] { mapId, dungeonId };
        DungeonTeamTelvoDexager teamManager = Service.Get<DungeonTeamTelvoDexager>();
        Service.Get<GameStaticData>().dungeonTeamTelvoDexager = teamManager;
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch((mapId - 1) * 12 + dungeonId);
        Service.Get<SignalManager>().goToNodeSignal.Dispatch("BattleArena");
    }


    public void EnterBattleByEnv()
    {
        int mapId = int.Parse(mapID.value);
        int dungeonId = int.Parse(dungID.value);
        Service.Get<GameStaticData>().editorSaveDungeonId = new int[] { mapId, dungeonId };
        DungeonTeamTelvoDexager teamManager = Service.Get<DungeonTeamTelvoDexager>();
        Service.Get<GameStaticData>().overrideMobSpawnParameter = null;
        Service.Get<GameStaticData>().dungeonTeamTelvoDexager = teamManager;
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch((mapId - 1) * 12 + dungeonId);
        // Replaces the first scene's terrain with the sceneName text. It comes after the load
        // dispatch, so it acts on the DungeonData that signal leaves behind.
        Service.Get<DungeonData>().scenes[0].terrainID = sceneName.value;
        Service.Get<SignalManager>().goToNodeSignal.Dispatch("BattleArena");
    }

    public void EnterDailyBattle()
    {
        int mapId = int.Parse(mapID.value);
        int dungeonId = int.Parse(dungID.value);
        Service.Get<GameStaticData>().editorSaveDungeonId = new int[] { mapId, dungeonId };
        Service.Get<GameStaticData>().overrideMobSpawnParameter = null;
        DungeonTeamTelvoDexager teamManager = Service.Get<DungeonTeamTelvoDexager>();
        Service.Get<GameStaticData>().dungeonTeamTelvoDexager = teamManager;
        // Daily id is map * 10000 + dungeon - 1, so map 3, dungeon 2 gives 30001.
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(mapId * 10000 + dungeonId - 1);
        Service.Get<SignalManager>().goToNodeSignal.Dispatch(
            "DailyBattle");
    }

    public void EnterDefenseBattle()
    {
        int mapId = int.Parse(mapID.value);
        int dungeonId = int.Parse(dungID.value);
        Service.Get<GameStaticData>().editorSaveDungeonId = new int[] { mapId, dungeonId };
        Service.Get<GameStaticData>().overrideMobSpawnParameter = null;
        DungeonTeamTelvoDexager teamManager = Service.Get<DungeonTeamTelvoDexager>();
        Service.Get<GameStaticData>().dungeonTeamTelvoDexager = teamManager;
        // Only the dungeon field shapes this id: dungeon 1 gives 70000. The map number is still
        // saved for the next visit.
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(70000 + dungeonId - 1);
        Service.Get<SignalManager>().goToNodeSignal.Dispatch(
            "DefenseBattle");
    }
    /// <summary>
    /// Reads the two fields as floor and entry. Unlike the other Enter methods, it does not assign
    /// dungeonTeamTelvoDexager in GameStaticData.
    /// </summary>
    public void EnterTower()
    {
        Service.Get<GameStaticData>().overrideMobSpawnParameter = null;
        int floor = int.Parse(mapID.value);
        int eid = int.Parse(dungID.value);
        Service.Get<GameStaticData>().editorSaveDungeonId = new int[] { floor, eid };
        // Floor 5, entry 2 gives 5002.
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(floor * 1000 + eid);
        Service.Get<SignalManager>().goToNodeSignal.Dispatch("TowerArena");
    }

    public void EnterGuildDungeon()
    {
        int mIndex = int.Parse(mapID.value);
        int dIndex = int.Parse(dungID.value);
        Service.Get<GameStaticData>().editorSaveDungeonId = new int[] { mIndex, dIndex };
        Service.Get<GameStaticData>().overrideMobSpawnParameter = null;
        DungeonTeamTelvoDexager teamManager = Service.Get<DungeonTeamTelvoDexager>();
        Service.Get<GameStaticData>().dungeonTeamTelvoDexager = teamManager;
        // Guild id is 6000 + 100 * map + dungeon - 1, so map 2, dungeon 3 gives 6202.
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(6000 + 100 * mIndex + dIndex - 1);
        Service.Get<SignalManager>().goToNodeSignal.Dispatch("GuildBattle");
    }

    public void Back()
    {
        // Loads the scene at build index 0.
        Application.LoadLevel(0);
    }

    /// <summary>
    /// Pairs each ID input with the level input of the same index, so LvMembers needs at least as
    /// many entries as IDMembers. int.Parse throws on empty or non-numeric text.
    /// </summary>
    private MemberConfig[] getMemberConfigs()
    {
        MemberConfig[] memberConfigs = new MemberConfig[IDMembers.Length];
        for (int i = 0; i < IDMembers.Length; i++)
        {
            memberConfigs[i] = new MemberConfig(int.Parse(IDMembers[i].value), int.Parse(LvMembers[i].value));
        }
        return memberConfigs;
    }

    /// <summary>
    /// Existing team members fill the first slots with their hero ID and level; enhance level is
    /// set to 7 whatever the member had. Remaining slots get hero 0, level 30 and enhance 7.
    /// </summary>
    private void LoadData()
    {
        DungeonTeamTelvoDexager teamData = Service.Get<DungeonTeamTelvoDexager>();
        for (int i = 0; i < teamData.GetListMemberData().Count; i++)
        {
            HeroData hd = teamData.GetMemberData(i);
            IDMembers[i].value = hd.heroID + "";
            LvMembers[i].text = hd.lv + "";
            enhanceLv[i].value = 7 + "";
        }
        if (IDMembers.Length - teamData.GetListMemberData().Count > 0)
        {
            for (int i = teamData.GetListMemberData().Count; i < IDMembers.Length; i++)
            {
                IDMembers[i].value = "0";
                LvMembers[i].text = "30";
                enhanceLv[i].text = "7";
            }
        }

    }

    /// <summary>
    /// Creates three header rows, then one row per public instance property of EntityAbilities.
    /// CreateStatsUI later writes property i into child i + 3 using the same reflection call, so
    /// both counts match.
    /// </summary>
    private void CreateObjStat()
    {
        PropertyInfo[] stat_Fields = typeof(EntityAbilities).GetProperties(BindingFlags.Instance | BindingFlags.Public);
        //Create player config scroll view
        for (int i = 0; i < 3; i++)
        {
            InstantiateObj(InfoGrid);
        }

        //Setup player conig
        int[] nameRanged = new int[] { 0, 2 };
        string[] nameValue = new string[] { "Name ", "Id ", "Lv " };
        object[] value = new object[] { "Sam", 10, 10 };
        // The header rows start with fixed values; CreateStatsUI overwrites them with member 0's
        // name, id and level.
        SetMultiRowData(nameRanged, nameValue, value);
        //Create team status scroll view
        for (int i = 0; i < stat_Fields.Count(); i++)
        {
            InstantiateObj(InfoGrid);
        }
    }

    /// <summary>
    /// The range is inclusive, and name and value use the same index as the grid child. For {0, 2},
    /// children 0, 1 and 2 take entries 0 to 2, so both arrays need indexRange[1] + 1 entries.
    /// </summary>
    private void SetMultiRowData(int[] indexRange, string[] name, object[] value)
    {
        for (int i = indexRange[0]; i <= indexRange[1]; i++)
            SetRowData(InfoGrid.GetChild(i), name[i], value[i]);
    }

    /// <summary>
    /// Rebuilds the team from the inputs. It registers each hero and its equipped items in
    /// UserCollectData, swaps the team in DungeonTeamTelvoDexager and refreshes the power label and
    /// member 0's rows.
    /// </summary>
    private void CreateStatsUI()
    {
        MemberConfig[] paramConfig = getMemberConfigs();
        ConfigManager configMgr = Service.Get<ConfigManager>();
        HeroConfig heroConfig = configMgr.GetHeroConfig();
        List<HeroData> lstHeroData = new List<HeroData>();
        UserCollectData userData = Service.Get<UserCollectData>();
        for (int i = 0; i < paramConfig.Count(); i++)
        {
            MemberConfig member = paramConfig[i];
            HeroAdvanceStats hStats = heroConfig.FindHeroAdvanceStats(member.ID);
            // Slots whose ID has no advance stats, such as the hero 0 that LoadData puts in empty
            // slots, add nothing to the team.
            if (hStats != null)
            {
                int enhanceValue = int.Parse(enhanceLv[i].value);
                HeroCollectData heroCollect = null;
                // Enhance values from 0 to 7 are applied; any other number still adds the hero but
                // leaves its enchant level untouched.
                if (enhanceValue >= 0 && enhanceValue <= 7)
                {
                    heroCollect = userData.AddNewHero(new HeroData(member.ID, member.Level, 0));
                    heroCollect.enchantLv = enhanceValue;
                }
                else
                    heroCollect = userData.AddNewHero(new HeroData(member.ID, member.Level, 0));

                ItemEditorUIController memberItem = ItemMembers[i];
                for (int j = 0; j < memberItem.itemIDs.Length; j++)
                {
                    if (memberItem.itemIDs[j].value != "-1")
                    {
                        EquipmentCollectData eCollect = userData.AddNewEquipment(int.Parse(memberItem.itemIDs[j].value));
                        // Equipment is attached only when its data has a config id, and the item's
                        // index j is used as the equipment slot.
                        if (eCollect.GetEquipmentData().GetConfigId() != null)
                            userData.SetHeroEquipment(heroCollect.collectID, eCollect.collectID, j);
                    }
                }
                HeroData hd = heroCollect.GetHeroData();
                lstHeroData.Add(hd);
            }
        }
        DungeonTeamTelvoDexager manager = Service.Get<DungeonTeamTelvoDexager>();
        // The team is replaced even when the list is empty. The early return only skips the label
        // refresh, leaving the previous stats shown.
        manager.ChangeTeam(lstHeroData);
        if (lstHeroData.Count == 0)
            return;
        // For member 0, each stat row shows its own total abilities (ori), the support value
        // (ally) and its full abilities (fullStat).
        EntityAbilities ally = manager.GetMemberSupport();
        EntityAbilities ori = manager.GetMemberData(0).GeTotalAbilities();
        EntityAbilities fullStat = manager.GetMemberFullAbilities(0);

        power.text = "Power: " + Utils.GetTeamPower(manager);

        int[] nameRanged = new int[] { 0, 2 };
        string[] nameValue = new string[] { "Name ", "Id ", "Lv " };
        object[] value = new object[] { manager.GetMemberData(0).HeroAdvanceStats.name, manager.GetMemberData(0).HeroAdvanceStats.id, manager.GetMemberData(0).lv };
        SetMultiRowData(nameRanged, nameValue, value);
        PropertyInfo[] stat_Fields = typeof(EntityAbilities).GetProperties(BindingFlags.Instance | BindingFlags.Public);
        for (int i = 0; i < stat_Fields.Length; i++)
        {
            PropertyInfo p = stat_Fields[i];
            object o = Utils.GetPropertyValue(p, ori);
            object add = Utils.GetPropertyValue(p, ally);
            object buff = Utils.GetPropertyValue(p, fullStat);
            SetRowData(InfoGrid.GetChild(i + 3), p.Name, o, true, add, buff);
        }
        LogTeamBuff();
    }

    private void LogTeamBuff()
    {
        DungeonTeamTelvoDexager manager = Service.Get<DungeonTeamTelvoDexager>();
        List<HeroData> ori = new List<HeroData>();
        for (int i = 0; i < manager.GetListMemberData().Count; i++)
        {
            HeroData hd = manager.GetMemberData(i);
            ori.Add(new HeroData(hd.heroID, hd.lv, 0));
        }
    }

    /// <summary>
    /// Builds a report line for each public int or double property of original. For EntityAbilities
    /// it reports any non-zero value in buff as an addition; for other types it reports properties
    /// whose values differ. buff must expose the same properties, since each one is read from it
    /// through original's property list. Returns an empty string when nothing qualifies.
    /// </summary>
    private string Compare(int heroID, object original, object buff)
    {
        System.Type tType = original.GetType();
        string msg = string.Empty;
        foreach (PropertyInfo p in
            tType.GetProperties(BindingFlags.Instance | BindingFlags.Public))
        {
            if (Utils.GetPropertyValue(p, original) is double || Utils.GetPropertyValue(p, original) is int)
            {
                object ori = Utils.GetPropertyValue(p, original);
                object afterLord = Utils.GetPropertyValue(p, buff);
                // Both values go through text and double.Parse so that int and double properties
                // compare as doubles.
                double oriValue = double.Parse(ori.ToString(), System.Globalization.NumberStyles.Float);
                double buffNum = double.Parse(afterLord.ToString(), System.Globalization.NumberStyles.Float);
                if (tType == typeof(EntityAbilities))
                {
                    if (buffNum != 0)
                        msg += "\nID: " + heroID + " -- " + p.Name + " original: " + oriValue + " -- Add : " + buffNum;

                }
                else
                {
                    if (oriValue != buffNum)
                        msg += "\nID: " + heroID + " --  " + p.Name + " original: " + oriValue + " -- After buff : " + buffNum;

                }
            }
        }
        return msg;
    }

    /// <summary>
    /// Clones the row prefab into the grid and resets its local scale to one after parenting.
    /// </summary>
    private GameObject InstantiateObj(UIGrid grid)
    {
        GameObject newRow = Instantiate(row, Vector3.zero, Quaternion.identity) as GameObject;
        grid.AddChild(newRow.transform);
        newRow.transform.localScale = new Vector3(1, 1, 1);
        return newRow;
    }

    /// <summary>
    /// Writes into the first UILabel under the row. For stats, name N with base 10, add 2 and buff
    /// 12 gives "N: 10 sp: (2) total:12"; a null add prints " sp: (0)". Other rows read like "Lv
    /// :  30".
    /// </summary>
    private void SetRowData(Transform t, string name, object defaultValue, bool isStat = false, object add = null, object buff = null)
    {
        UILabel label = t.GetComponentInChildren<UILabel>();
        if (isStat)
        {
            string strAdd = add == null ? " sp: (0)" : "sp: (" + add + ")";
            string strTotal = "total:" + buff;
            label.text = name + ": " + defaultValue + " " + strAdd + " " + strTotal;
        }
        else
            label.text = name + "  :  " + defaultValue;
    }

    /// <summary>
    /// Looks up the typed monster id in the monster config. If found, it sets a spawn override
    /// built from that monster's id and level. If not, it logs an error and leaves any existing
    /// override unchanged. Then it loads dungeon 1999 with its time set to 0 and enters TowerArena.
    /// </summary>
    public void TestMonster()
    {
        ConfigManager configMgr = Service.Get<ConfigManager>();
        MonsterConfig monCf = configMgr.GetMonsterConfig();
        HeroBasicStats stat;
        monCf.monster.TryGetValue(lb_monster.value, out stat);
        if (stat != null)
        {
            MonsterData mData = new MonsterData(stat.id, stat.level);
            Service.Get<GameStaticData>().overrideMobSpawnParameter = new OverrideMobSpawnParameter(mData);
        }
        else
            DLog.LogError("Not found config monster: " + lb_monster.value);

        // The id is saved even when the lookup failed, so Start shows it again on the next visit.
        Service.Get<GameStaticData>().testMonsterId = lb_monster.value;
        Service.Get<GameStaticData>().editorSaveDungeonId = new int[] { 1, 1 };
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(1999);
        Service.Get<DungeonData>().CurrentDungeon.time = 0;
		Service.Get<SignalManager>().goToNodeSignal.Dispatch("TowerArena");
    }
}
