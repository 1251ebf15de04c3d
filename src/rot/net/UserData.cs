/*
 * Holds the player's full data as received from the server: profile values, currencies, keys and
 * one sub-object per feature. Three converters build client models from it. ToUserData wraps it in
 * the global UserData with a config source. ToUserCollectData turns inventory items into keyed
 * collections and links equipment to heroes and gems to equipment. ToUserTeam maps teams by
 * purpose and adds the default teams that are required.
 */
using System.Collections.Generic;

namespace rot.net
{
    public class UserData
    {
        public string avatar;
        public string userId;
        public string displayName;
        public string exp;
        public string gold;
        public string userName;
        public int gem;
        public int gp;
        public int cp;
        public int themeId;
        public int numOfRaidTickets;
        public int autoplayUsageCountOfDay;
        public string lastLoginTimeInSeconds;
        public int battlePoint;
        public int clover;
        public KeyData scenarioKeyData;
        public KeyData towerKeyData;
        public ArenaKeyData arenaKeyData;
        public TowerData towerData;
        public Purpose scenarioTeamId;
        public InventoryData inventoryData;
        public TeamData teamData;
        public WorldMapData mapData;
        public PvpData pvpData;
        public UserMessages messages;
        public AchievementData achievementData;
        public MiningData miningData;
        public MineAttackKeyData mineAttackKeyData;
        public ShopData shopData;
        public rot.net.model.TutorialData tutorialData;
        public FriendData friendData;
        public HeroBookData heroBookData;
        public EventData eventData;
        public FormationData formationData;
        public CrusadeData crusadeData;
        public MainQuestData mainQuestData;
        public VipData vipData;
        public Assets.Scripts.net.model.userdata.SlotMachineData slotMachineData;
        public Assets.Scripts.net.model.userdata.DailyBossData dailyBossData;
        public Assets.Scripts.net.model.userdata.DefenseModeData defenseModeData;
        public Assets.Scripts.net.model.userdata.UserGuildData userGuildData;
        public KeyData secondArenaKeyData;
        public Assets.Scripts.net.model.userdata.UserSecondArenaData userSecondArenaData;
        public Assets.Scripts.net.model.userdata.AnalyticsData analyticsData;
        public Assets.Scripts.net.model.userdata.SecondVipData secondVipData;
        public Assets.Scripts.net.model.userdata.UserRankingTitleData userRankingTitleData;
        public Assets.Scripts.net.model.userdata.WorshipData worshipData;

        public UserData()
        {

        }

        public global::UserData ToUserData()
        {
            // A new config source is created on every call, and the global UserData takes its
            // values from this object through FromUserData.
            var source = new rot.telvoDexager.userData.UserDataConfigSource();
            var userData = new global::UserData(source);
            userData.FromUserData(this);
            return userData;
        }

        public UserCollectData ToUserCollectData()
        {
            UserCollectData collectData = new UserCollectData();
            // Heroes, shards, scrolls, materials and socket gems are keyed by their collectId as a
            // string; every inventory array must be non-null.
            for (int i = 0; i < inventoryData.heroCollectItems.Length; i++)
            {
                HeroCollectItem heroItem = inventoryData.heroCollectItems[i];
                collectData.hero.Add(heroItem.collectId.ToString(), heroItem.ToHeroCollectData());
            }
            for (int i = 0; i < inventoryData.equipmentCollectItems.Length; i++)
            {
                EquipmentCollectItem equipmentItem = inventoryData.equipmentCollectItems[i];
                EquipmentConfigId configId = equipmentItem.uncompressedConfigId;
                // Equipment whose uncompressedConfigId is null is left out, so heroes or sockets
                // that point at it find nothing later.
                if (configId != null)
                {
                    collectData.AddNewEquipment(configId, equipmentItem.ToEquipmentCollectData());
                }
            }
            for (int i = 0; i < inventoryData.shardCollectItems.Length; i++)
            {
                ShardCollectItem shardItem = inventoryData.shardCollectItems[i];
                collectData.shard.Add(shardItem.collectId.ToString(), shardItem.ToShardCollectData());
            }
            for (int i = 0; i < inventoryData.scrollCollectItems.Length; i++)
            {
                ScrollCollectItem scrollItem = inventoryData.scrollCollectItems[i];
                collectData.combineScroll.Add(scrollItem.collectId.ToString(), scrollItem.ToCombineScrollCollectData());
            }
            for (int i = 0; i < inventoryData.materialCollectItems.Length; i++)
            {
                MaterialCollectItem materialItem = inventoryData.materialCollectItems[i];
                collectData.releaseHeroMaterial.Add(materialItem.collectId.ToString(), materialItem.ToCollectData());
            }
            for (int i = 0; i < inventoryData.socketGemCollectItems.Length; i++)
            {
                SocketGemCollectItem gemItem = inventoryData.socketGemCollectItems[i];
                collectData.socketGem.Add(gemItem.collectId.ToString(), gemItem.ToCollectData());
            }
            // After all items are loaded, each hero's equipped ids mark the matching equipment as
            // used by that hero; id 0 is skipped, and ids with no collected equipment are ignored.
            foreach (KeyValuePair<string, HeroCollectData> pair in collectData.hero)
            {
                for (int i = 0; i < pair.Value.equipmentIDs.Length; i++)
                {
                    int equipmentId = pair.Value.equipmentIDs[i];
                    if (equipmentId != 0 && collectData.GetEquipmentCollectData(equipmentId) != null)
                    {
                        collectData.GetEquipmentCollectData(equipmentId).SetHeroUse(pair.Value.collectID, false);
                    }
                }
            }
            // The same linking is done one level down: each equipment socket that holds a gem id
            // above 0 marks that gem as used by the equipment.
            foreach (EquipmentCollectData equipment in collectData.equipment.Values)
            {
                for (int i = 0; i < equipment.sockets.Length; i++)
                {
                    int gemId = equipment.sockets[i];
                    // The lookup runs before the gemId check, so it is also called for empty
                    // sockets; a null result is skipped.
                    GemCollectData gem = collectData.GetGemCollectData(gemId);
                    if (gemId > 0 && gem != null)
                    {
                        gem.SetEquipmentUse(equipment.collectID, false);
                    }
                }
            }
            return collectData;
        }

        public UserTeam ToUserTeam()
        {
            UserTeam userTeam = new UserTeam();
            // Teams are keyed by purpose; the first team of each purpose is kept, and later
            // duplicates are only logged.
            for (int i = 0; i < teamData.teams.Length; i++)
            {
                Team team = teamData.teams[i];
                if (!userTeam.data.ContainsKey(team.purpose))
                {
                    global::TeamData data = team.ToTeamData();
                    userTeam.data.Add(team.purpose, data);
                }
                else
                {
                    UnityEngine.DLog.Log("purpose: " + team.purpose);
                }
            }
            // Guarantees a CLONE entry, using an empty TeamData when the server sent none.
            if (!userTeam.data.ContainsKey(Purpose.CLONE))
            {
                userTeam.data.Add(Purpose.CLONE, new global::TeamData());
            }
            if (!userTeam.data.ContainsKey(Purpose.CRUSADE))
            {
                // A missing CRUSADE team is created and Reset before it is added, unlike the CLONE
                // default.
                global::TeamData crusadeTeam = new global::TeamData();
                crusadeTeam.Reset();
                userTeam.data.Add(Purpose.CRUSADE, crusadeTeam);
            }
            return userTeam;
        }
    }
}
