/*
 * Loads game configuration tables from JSON text assets and serves them as typed objects. The
 * constructor starts a coroutine that reads each name in preloadConfig from Resources, one per
 * frame, and passes it to MapValue. MapValue picks a target type by name and stores the raw text
 * under that type. Parsing is deferred: a type's text becomes an object on the first GetConfig
 * call after it was stored, and that object is cached until new text arrives. Two tables are kept
 * in plain fields instead, and the server-supplied constant bag arrives separately through
 * LoadGameConstantConfigFromServer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot;
using rot.config;
using rot.main.hopscotchX;
using rot.main.releaseNewHero;
using UnityEngine;
using LitJson;

public class ConfigManager
{
    /// <summary>
    /// Path prefix inside a Resources folder, joined with a table name, for example
    /// "Config/HeroConfig".
    /// </summary>
    private const string CONFIG_FOLDER = "Config/";
    /// <summary>
    /// Parsed eagerly by ReadEquipmentGenerator and kept here rather than in dic; null until the
    /// "EquipmentGeneratorConfig" name is processed.
    /// </summary>
    private EquipmentGeneratorConfig equipmentGeneratorConfig;
    /// <summary>
    /// Set only by LoadGameConstantConfigFromServer. GetGameThirdPartyConfig and GetGameInitConfig
    /// dereference it, so both throw NullReferenceException until that call.
    /// </summary>
    private GameConstantConfigBag gameConstantConfigBag;
    /// <summary>
    /// Filled by ReadRandomDisplayNameConfig; null until the "RandomDisplayNameConfig" name is
    /// processed.
    /// </summary>
    private RandomDisplayNameConfig randomDisplayNameConfig;

    /// <summary>
    /// Table names read at startup, in this order. Each must exist as a TextAsset under
    /// Resources/Config and should match a branch in MapValue, because a name with no branch is
    /// read and then dropped. The names mapped here decide what GetConfig can return once
    /// initialization finishes.
    /// </summary>
    public static readonly string[] preloadConfig = new[]
    {
        "ConfigConstant",
        "AssetsVersionConfig",
        "HeroConfig",
        "TeamBuffConfig",
        "RewardConfig",
        "DungeonConfig",
        "MobSpawnConfig",
        "HeroEnchantConfig",
        "ArenaTeamFormationConfig",
        "TowerOfDevilsConfig",
        "RandomCouponConfig",
        "EquipmentConfig",
        "ShopConfig",
        "ShopArena",
        "ShopCrusade",
        "ShopSecret",
        "ShopChest",
        "ShopPremium",
        "ShopSpecial",
        "Achievement",
        "CombineScrollConfig",
        "UserDataConfig",
        "TakenPlaceConfig",
        "TowerTrapConfig",
        "EliteModeConfig",
        "MiningConfig",
        "PvpConfig",
        "VipConfig",
        "EventConfig",
        "ShopMerchant",
        "EquipmentEnhanceConfig",
        "MonsterConfig",
        "EquipmentRankUpConfig",
        "HeroRankUpConfig",
        "MainQuestConfig",
        "ToolTipConfig",
        "SlotMachineConfig",
        "DailyBossConfig",
        "DefenseModeConfig",
        "ShopDefenseMode",
        "ScrollSummoningConfig",
        "ScenarioStarChestConfig",
        "GuildFlagConfig",
        "EventScenarioClearConfig",
        "ShopGuild",
        "GuildConfig",
        "ScenarioGuildConfig",
        "DisassembleHeroConfig",
        "SettingConfig",
        "SecondArenaConfig",
        "EventPremiumEventPackageConfig",
        "EventGemAccumulationRewardConfig",
        "ShopChestSecond",
        "DungeonCompletionGiftConfig",
        "ShopChestSecond",
        "EventReleaseNewHeroesConfig",
        "ShopReleaseNewHeroes",
        "ScenarioMysticChestConfig",
        "HandlerConfig",
        "GameMechanicConstant",
        "GemConfig",
        "SecondVipConfig",
        "EventHopscotchx",
        "EventCheckInGemConfig",
        "EventTwoOfAKindConfig",
        "LoadingScreenConfig",
        "SwitchThemeConfig",
        "EquipmentGeneratorConfig",
        "RankingConfig",
        "RandomDisplayNameConfig",
        "RewardSelectorConfig"
    };

    /// <summary>
    /// Loading runs in a coroutine, so the tables are not ready when the constructor returns. Wait
    /// for onFinishInitConfig before calling the getters, or GetConfig throws KeyNotFoundException
    /// for types not yet mapped.
    /// </summary>
    public ConfigManager(Action onFinishInitConfig)
    {
        RotCoroutiner.StartCoroutine(InitConfig(onFinishInitConfig));
    }

    private IEnumerator InitConfig(Action onFinishInitConfig)
    {
        // The instance registers itself as the ConfigManager service only when the check reports
        // that none is set, so a manager that is already registered is not replaced.
        if (!Service.IsSet<ConfigManager>())
        {
            Service.Set(this);
        }

        // Yielding after each table spreads the reads across frames, one table per frame, instead
        // of blocking a single frame for the whole list.
        for (var i = 0; i < preloadConfig.Length; i++)
        {
            var name = preloadConfig[i];
            // Resources.Load returns null for a missing asset. Reading text then throws outside
            // MapValue's try, which ends the coroutine before onFinishInitConfig runs.
            var asset = Resources.Load<TextAsset>(CONFIG_FOLDER + name);
            MapValue(name, asset.text);
            yield return null;
        }

        yield return null;

        // Invoked one frame after the last table, once every listed name has gone through
        // MapValue.
        onFinishInitConfig();

    }


    /// <summary>
    /// Holds one table's raw JSON and its lazily parsed object. The text stays stored, so the
    /// object can be rebuilt whenever SetData supplies new text.
    /// </summary>
    class ConfigData
    {
        public string text;
        public IConfig config;
        /// <summary>
        /// True while the stored text has not been parsed. It starts true, and SetData sets it
        /// again, so the next GetConfig parses.
        /// </summary>
        bool isNew = true;

        public ConfigData()
        {

        }
        /// <summary>
        /// Only stores text and resets the flag; nothing is parsed here, so invalid JSON is
        /// accepted until GetConfig runs.
        /// </summary>
        public void SetData(string text)
        {
            this.text = text;
            this.isNew = true;
        }

        /// <summary>
        /// Parses on the first call after SetData and returns the cached object on later calls. For
        /// example, SetData, GetConfig, GetConfig parses once and returns the same instance twice.
        /// LitJson maps the text into T, then the config's own MapValue hook runs before the result
        /// is cached.
        /// </summary>
        public T GetConfig<T>() where T : IConfig
        {
            if (this.isNew)
            {
                this.config = (IConfig)JsonMapper.ToObject<T>(this.text);
                this.config.MapValue();
                // Cleared only after both parsing and the hook succeed. If either throws, the flag
                // stays set and the next call parses again.
                this.isNew = false;
            }
            return (T)this.config;
        }
    }
    /// <summary>
    /// One entry per config type, keyed by the generic type passed to MapConfig. GetConfig must use
    /// exactly that type; for example, HeroEnchantConfig text is stored and read as
    /// HeroEnchantManager.
    /// </summary>
    Dictionary<Type, ConfigData> dic = new Dictionary<Type, ConfigData>();

    /// <summary>
    /// Chooses the target type by comparing name with each branch in turn. Most branches only store
    /// text, so JSON errors for those tables surface later from GetConfig, not in this catch.
    /// Branches that parse immediately (equipment generator, SecondArenaConfig via its getter,
    /// EventItemEnhanceRateConfig) report their errors here.
    /// </summary>
    public void MapValue (string name, string text) {
        try {
            if (name == "HeroConfig") {
                MapConfig<HeroConfig>(text);
            }

            if (name == "TeamBuffConfig")
            {
                MapConfig<TeamBuffConfig>(text);

            }
            
            if (name == "RewardConfig")
            {
                MapConfig<RewardConfig>(text);
            }

            if (name == "DungeonConfig")
            {
                MapConfig<DungeonConfig>(text);
            }

            
            if (name == "MobSpawnConfig")
            {
                MapConfig<MobSpawnConfig>(text);
            }
            
          
            if (name == "HeroEnchantConfig")
            {
                // The table name and the storage type differ here, so callers read this table
                // through GetHeroEnchantManager.
                MapConfig<HeroEnchantManager>(text);

            }

            if (name == "ArenaTeamFormationConfig")
            {
                MapConfig<ArenaTeamFormationConfig>(text);
            }

            if (name == "TowerOfDevilsConfig")
            {
                MapConfig<TowerOfDevilsConfig>(text);
            }

            if (name == "RandomCouponConfig")
            {
                MapConfig<RandomCouponConfig>(text);
            }

            if (name == "EquipmentConfig")
            {
                MapConfig<EquipmentConfig>(text);
            }

            if (name == "Achievement")
            {
                MapConfig<rot.config.AchievementConfig>(text);
            }

            if (name == "ConfigConstant")
            {
                // The "ConfigConstant" table is stored as a bag; GetConstantConfig returns its
                // constant member rather than the bag.
                MapConfig<ConstantConfigBag>(text);
            }
            if (name == "UserDataConfig")
            {
                MapConfig<UserDataConfig>(text);

            }
            if (name == "CombineScrollConfig")
            {
                MapConfig<CombineScrollConfig>(text);

            }
            if (name == "TakenPlaceConfig")
            {
                MapConfig<TakenPlaceConfig>(text);
            }
            if (name == "TowerTrapConfig")
            {
                MapConfig<TowerTrapConfig>(text);
            }

            if (name == "EliteModeConfig")
            {
                MapConfig<rot.config.EliteModeConfig>(text);
            }

            if (name == "MiningConfig")
            {
                MapConfig<MiningConfig>(text);
            }

            if (name == "PvpConfig")
            {
                MapConfig<PvpConfig>(text);
            }

            if (name == "ShopConfig")
            {
                MapConfig<rot.config.ShopConfig>(text);
            }

            if (name == "VipConfig")
            {
                MapConfig<VipConfig>(text);
            }

            if (name == "ShopArena")
            {
                MapConfig<rot.config.ArenaShopConfig>(text);
            }

            if (name == "ShopCrusade")
            {
                MapConfig<rot.config.CrusadeShopConfig>(text);
            }

            if (name == "ShopPremium")
            {
                MapConfig<rot.config.PremiumShopConfig>(text);
            }

            if( name == "ShopSpecial")
            {
                MapConfig<rot.config.ShopSpecialConfig>(text);
            }

            if (name == "EventConfig")
            {
                MapConfig<EventConfig>(text);
            }

            if (name == "ShopSecret")
            {
                MapConfig<rot.config.SecretShopConfig>(text);
            }

            if (name == "ShopChest")
            {
                MapConfig<rot.config.ChestShopConfig>(text);
            }

            if (name == "ShopMerchant")
            {
                MapConfig<ShopMerchantConfig>(text);
            }

            if (name == "EquipmentEnhanceConfig")
            {
                MapConfig<EquipmentEnhanceConfig>(text);
            }

            if (name == "MonsterConfig")
            {
                MapConfig<MonsterConfig>(text);
            }

            if (name == "EquipmentRankUpConfig")
            {
                MapConfig<EquipmentRankUpConfig>(text);
            }

            if (name == "HeroRankUpConfig")
            {
                MapConfig<HeroRankupConfig>(text);
            }

            if (name == "MainQuestConfig")
            {
                MapConfig<rot.config.MainQuestConfig>(text);
            }

            if (name == "AssetsVersionConfig")
            {
                MapConfig<AssetsVersionConfig>(text);
            }

            if (name == "SlotMachineConfig")
            {
                MapConfig<rot.config.SlotMachineConfig>(text);
            }

            if (name == "ToolTipConfig")
            {
                MapConfig<ToolTipConfig>(text);
            }

            if (name == "DailyBossConfig")
            {
                MapConfig<DailyBossConfig>(text);
            }

            if (name == "DefenseModeConfig")
            {
                MapConfig<DefenseModeConfig>(text);
            }

            if (name == "ShopDefenseMode")
            {
                MapConfig<ShopDefenseModeConfig>(text);
            }

            if (name == "ScrollSummoningConfig")
            {
                MapConfig<ScrollSummoningConfig>(text);
            }

            if (name == "ScenarioStarChestConfig")
            {
                MapConfig<ScenarioStarChestConfig>(text);
            }

            if (name == "GuildFlagConfig")
            {
                MapConfig<GuildFlagConfig>(text);
            }

            if (name == "GuildConfig")
            {
                MapConfig<GuildConfig>(text);
            }
            
            if (name == "EventScenarioClearConfig")
            {
                MapConfig<EventScenarioClearConfig>(text);
            }

            if (name == "ShopGuild")
            {
                MapConfig<rot.config.ShopGuildConfig>(text);
            }

            if (name == "ScenarioGuildConfig")
            {
                MapConfig<rot.config.ScenarioGuildConfig>(text);
            }

            if (name == "DisassembleHeroConfig")
            {
                MapConfig<HeroDisassembleConfig>(text);
            }

            if (name == "SettingConfig")
            {
                MapConfig<rot.config.SettingConfig>(text);
            }

            if (name == "SecondArenaConfig")
            {
                // Stored first so that the getter below finds the entry and parses the new text at
                // once; a parse error for this table is therefore caught and logged by this
                // method.
                MapConfig<rot.config.SecondArenaConfig>(text);
                // The reward info views read this table from Service, so each new text is registered there.
                Service.Set(GetSecondArenaConfig());
            }

            if (name == "EventGemAccumulationRewardConfig")
            {
                MapConfig<rot.config.EventGemAccumulationRewardConfig>(text);
            }

            if (name == "EventPremiumEventPackageConfig")
            {
                MapConfig<EventPremiumEventPackageConfig>(text);
            }

            if (name == "ShopChestSecond")
            {
                MapConfig<rot.config.ShopChestSecondConfig>(text);
            }

            if(name == "DungeonCompletionGiftConfig")
            {
                MapConfig<DungeonCompletionGiftConfig>(text);
            }

            if (name == "EventReleaseNewHeroesConfig")
            {
                MapConfig<rot.main.releaseNewHero.ReleaseNewHeroConfig>(text);
            }
            if(name == "ShopReleaseNewHeroes")
            {
                MapConfig<rot.main.releaseNewHero.ShopReleaseNewHeroesConfig>(text);   
            }

            if(name == "ScenarioMysticChestConfig")
            {
                MapConfig<rot.config.ScenarioMysticChestConfig>(text);
            }

            if(name == "HandlerConfig")
            {
                MapConfig<rot.config.HandlerConfig>(text);
            }

            if(name == "GameMechanicConstant")
            {
                MapConfig<GameMechanicConfigBag>(text);
            }

            if(name == "GemConfig")
            {
                MapConfig<rot.config.GemConfig>(text);
            }

            if (name == "SecondVipConfig")
            {
                MapConfig<rot.config.SecondVipConfig>(text);
            }

            if(name == "EventHopscotchx")
            {
                MapConfig<rot.main.hopscotchX.HopscotchXConfig>(text);
            }

            if(name == "EventCheckInGemConfig")
            {
                MapConfig<EventCheckInGemConfig>(text);
            }

            if(name == "LoadingScreenConfig")
            {
                MapConfig<LoadingScreenConfig>(text);
            }
            if (name == "SwitchThemeConfig")
            {
                MapConfig<SwitchThemeConfig>(text);
            }
            if (name == "EventTwoOfAKindConfig")
            {
                MapConfig<rot.config.EventTwoOfAKindConfig>(text);
            }
            if (name == "EventCheckInGemConfig")
            {
                MapConfig<EventCheckInGemConfig>(text);
            }
            if (name == "EquipmentGeneratorConfig")
            {
                // Parsed into a field rather than stored in dic, so
                // GetConfig<EquipmentGeneratorConfig> would throw KeyNotFoundException; use
                // GetEquipmentGeneratorConfig instead.
                ReadEquipmentGenerator(text);
            }
            if (name == "RankingConfig")
            {
                MapConfig<rot.config.RankingConfig>(text);
            }
            if (name == "RandomDisplayNameConfig")
            {
                ReadRandomDisplayNameConfig(text);
            }
            if (name == "RewardSelectorConfig")
            {
                MapConfig<rot.config.RewardSelectorConfig>(text);
            }
            // This name is not in preloadConfig, so the branch runs only when a caller passes it
            // to MapValue directly. The GetConfig call parses at once, so errors land in this
            // catch.
            if(name == "EventItemEnhanceRateConfig")
            {
                MapConfig<EventItemEnhanceRateConfig>(text);
                GetConfig<EventItemEnhanceRateConfig>();

            }

       
        }
        catch (Exception e) {
            // Errors are logged and swallowed, so InitConfig carries on with the next name and
            // still reaches its callback.
            UnityEngine.DLog.LogError("Map file error: " + name + " " + e);
        }
    }


    /// <summary>
    /// Replaces the bag wholesale, and bag must not be null. A default GameInitConfig is filled in
    /// when the server sent none, so GetGameInitConfig returns non-null after this call; thirdParty
    /// gets no such default.
    /// </summary>
    public void LoadGameConstantConfigFromServer(GameConstantConfigBag bag)
    {
        gameConstantConfigBag = bag;
        if (gameConstantConfigBag.constant == null)
        {
            gameConstantConfigBag.constant = new GameInitConfig();
        }
    }

    /// <summary>
    /// Creates the entry the first time a type is seen and reuses it afterwards. SetData replaces
    /// the text and marks it for reparsing, so objects callers already hold keep their old values
    /// while the next GetConfig returns a new one.
    /// </summary>
    public void MapConfig<T>(string text) where T : IConfig
    {
        Type type = typeof(T);
        if (!dic.ContainsKey(type))
        {
            dic.Add(type, new ConfigData());
        }
        dic[type].SetData(text);
    }

    /// <summary>
    /// Throws KeyNotFoundException if no text was ever mapped for T. Otherwise parsing may happen
    /// here on first access, so JSON errors propagate to the caller.
    /// </summary>
    public T GetConfig<T>() where T : IConfig
    {
        return dic[typeof(T)].GetConfig<T>();
    }

    /// <summary>
    /// Most getters below forward to GetConfig with one fixed type and share its rules:
    /// KeyNotFoundException before mapping, and a lazy parse on the first call after new text.
    /// </summary>
    public HeroConfig GetHeroConfig()
    {
        return GetConfig<HeroConfig>();
    }

    public TeamBuffConfig GetTeamBuffConfig()
    {
        return GetConfig<TeamBuffConfig>();
    }

    public RewardConfig GetRewardConfig()
    {
        return GetConfig<RewardConfig>();
    }

    public rot.config.ShopConfig GetShopConfig()
    {
        return GetConfig<rot.config.ShopConfig>();
    }

    public DungeonConfig GetDungeonConfig()
    {
        return GetConfig<DungeonConfig>();
    }

    public MobSpawnConfig GetMobSpawnConfig()
    {
        return GetConfig<MobSpawnConfig>();
    }

    public HeroEnchantManager GetHeroEnchantManager()
        {
        return GetConfig<HeroEnchantManager>();
    }

    public ArenaTeamFormationConfig GetArenaTeamFormationConfig()
    {
        return GetConfig<ArenaTeamFormationConfig>();
    }

    public TowerOfDevilsConfig GetTowerOfDevilsConfig()
    {
        return GetConfig<TowerOfDevilsConfig>();
    }

    public RandomCouponConfig GetRandomCouponConfig()
    {
        return GetConfig<RandomCouponConfig>();
    }

    public EquipmentConfig GetIEquipmentConfig()
    {
        return GetConfig<EquipmentConfig>();
    }

    public rot.config.AchievementConfig GetAchievementConfig()
    {
        return GetConfig<rot.config.AchievementConfig>();
    }

    public ConstantConfig GetConstantConfig()
    {
        return GetConfig<ConstantConfigBag>().constant;
    }



    public UserDataConfig GetUserDataConfig()
    {
        return GetConfig<UserDataConfig>();

    }

    public CombineScrollConfig GetCombineScrollConfig()
    {
        return GetConfig<CombineScrollConfig>();

    }
    public TakenPlaceConfig GetTakenPlaceConfig()
    {
        return GetConfig<TakenPlaceConfig>();
    }
    public TowerTrapConfig GetTowerTrapConfig()
    {
        return GetConfig<TowerTrapConfig>();
    }

    public rot.config.EliteModeConfig GetEliteModeConfig()
    {
        return GetConfig<rot.config.EliteModeConfig>();
    }

    public MiningConfig GetMiningConfig()
    {
        return GetConfig<MiningConfig>();
    }

    public PvpConfig GetPvpConfig()
    {
        return GetConfig<PvpConfig>();
    }

    public VipConfig GetVipConfig()
    {
        return GetConfig<VipConfig>();
    }

    public rot.config.ArenaShopConfig GetArenaShopConfig()
    {
        return GetConfig<rot.config.ArenaShopConfig>();
    }

    public rot.config.CrusadeShopConfig GetCrusadeShopConfig()
    {
        return GetConfig<rot.config.CrusadeShopConfig>();
    }

    public rot.config.PremiumShopConfig GetPremiumShopConfig()
    {
        return GetConfig<rot.config.PremiumShopConfig>();
    }

    public EventConfig GetEventConfig()
    {
        return GetConfig<EventConfig>();
    }

    public rot.config.SecretShopConfig GetSecretShopConfig()
    {
        return GetConfig<rot.config.SecretShopConfig>();
    }

    public rot.config.ChestShopConfig GetChestShopConfig()
    {
        return GetConfig<rot.config.ChestShopConfig>();
    }

    public ShopMerchantConfig GetShopMerchantConfig()
    {
        return GetConfig<ShopMerchantConfig>();
    }

    public rot.config.ShopSpecialConfig GetShopSpecialConfig()
    {
        return GetConfig<rot.config.ShopSpecialConfig>();
    }
    
    public EquipmentEnhanceConfig GetEquipmentEnhanceConfig()
    {
        return GetConfig<EquipmentEnhanceConfig>();
    }

    public MonsterConfig GetMonsterConfig()
    {
        return GetConfig<MonsterConfig>();
    }

    public EquipmentRankUpConfig GetEquipmentRankUpConfig()
    {
        return GetConfig<EquipmentRankUpConfig>();
    }

    public HeroRankupConfig GetHeroRankupConfig()
    {
        return GetConfig<HeroRankupConfig>();
    }

    public rot.config.MainQuestConfig GetMainQuestConfig()
    {
        return GetConfig<rot.config.MainQuestConfig>();
    }

    public AssetsVersionConfig GetAssetsVersionConfig()
    {
        return GetConfig<AssetsVersionConfig>();
    }

    public rot.config.SlotMachineConfig GetSlotMachineConfig()
    {
        return GetConfig<rot.config.SlotMachineConfig>();
    }

    public ToolTipConfig GetToolTipConfig()
    {
        return GetConfig<ToolTipConfig>();
    }

    public DailyBossConfig GetDailyBossConfig()
    {
        return GetConfig<DailyBossConfig>();
    }

    public DefenseModeConfig GetDefenseMOdeConfig()
    {
        return GetConfig<DefenseModeConfig>();
    }

    public ShopDefenseModeConfig GetShopDefenseModeConfig()
    {
        return GetConfig<ShopDefenseModeConfig>();
    }

    public ScrollSummoningConfig GetScrollSummoningConfig()
    {
        return GetConfig<ScrollSummoningConfig>();
    }

    public ScenarioStarChestConfig GetScenarioStarChestConfig()
    {
        return GetConfig<ScenarioStarChestConfig>();
    }

    public GuildFlagConfig GetGuildFlagConfig()
    {
        return GetConfig<GuildFlagConfig>();
    }

    public EventScenarioClearConfig GetEventScenarioClearConfig()
    {
        return GetConfig<EventScenarioClearConfig>();
    }

    public rot.config.ShopGuildConfig GetShopGuildConfig()
    {
        return GetConfig<rot.config.ShopGuildConfig>();
    }

    public GuildConfig GetGuildConfig()
    {
        return GetConfig<GuildConfig>();
    }

    public rot.config.ScenarioGuildConfig GetScenarioGuildConfig()
    {
        return GetConfig<rot.config.ScenarioGuildConfig>();
    }

    public HeroDisassembleConfig GetHeroDisassembleConfig()
    {
        return GetConfig<HeroDisassembleConfig>();
    }

    public rot.config.SettingConfig GetSettingConfig()
    {
        return GetConfig<rot.config.SettingConfig>();
    }

    public rot.config.SecondArenaConfig GetSecondArenaConfig()
    {
        return GetConfig<rot.config.SecondArenaConfig>();
    }

    public rot.config.EventGemAccumulationRewardConfig GetEventGemAccumulationRewardConfig()
    {
        return GetConfig<rot.config.EventGemAccumulationRewardConfig>();
    }

    public rot.config.ShopChestSecondConfig GetShopChestSecondConfig()
    {
        return GetConfig<rot.config.ShopChestSecondConfig>();
    }

    public DungeonCompletionGiftConfig GetDungeonCompletionGiftConfig()
    {
        return GetConfig<DungeonCompletionGiftConfig>();
    }

    public rot.main.releaseNewHero.ReleaseNewHeroConfig GetReleaseNewHeroConfig()
    {
        return GetConfig<rot.main.releaseNewHero.ReleaseNewHeroConfig>();
    }
    public rot.main.releaseNewHero.ShopReleaseNewHeroesConfig GetShopReleaseNewHeroesConfig()
    {
        return GetConfig<rot.main.releaseNewHero.ShopReleaseNewHeroesConfig>();
    }

    public rot.config.ScenarioMysticChestConfig GetScenarioMysticChestConfig()
    {
        return GetConfig<rot.config.ScenarioMysticChestConfig>();
    }

    public rot.config.HandlerConfig GetHandlerConfig()
    {
        return GetConfig<rot.config.HandlerConfig>();
    }

    /// <summary>
    /// Like GetConstantConfig, this unwraps the bag stored under GameMechanicConfigBag and returns
    /// its constant member.
    /// </summary>
    public GameMechanicConfig GetGameMechanicConfig()
    {
        return GetConfig<GameMechanicConfigBag>().constant;
    }

    /// <summary>
    /// Reads the server bag, not dic. It throws until LoadGameConstantConfigFromServer runs, and
    /// afterwards it returns whatever thirdParty the server supplied, possibly null.
    /// </summary>
    public GameThirdPartyConfig GetGameThirdPartyConfig()
    {
        return gameConstantConfigBag.thirdParty;
    }

    public GameInitConfig GetGameInitConfig()
    {
        return gameConstantConfigBag.constant;
    }

    public rot.config.GemConfig GetGemConfig()
    {
        return GetConfig<rot.config.GemConfig>();
    }

    public rot.config.SecondVipConfig GetSecondVipConfig()
    {
        return GetConfig<rot.config.SecondVipConfig>();
    }

    public rot.main.hopscotchX.HopscotchXConfig GetHopscotchXConfig()
    {
        return GetConfig<rot.main.hopscotchX.HopscotchXConfig>();
    }

    public EventCheckInGemConfig GetEventCheckInGemConfig()
    {
        return GetConfig<EventCheckInGemConfig>();
    }
    
    public rot.config.EventTwoOfAKindConfig GetEventTwoOfAKindConfig()
    {
        return GetConfig<rot.config.EventTwoOfAKindConfig>();
    }

    public LoadingScreenConfig GetLoadingScreenConfig()
    {
        return GetConfig<LoadingScreenConfig>();
    }

    public SwitchThemeConfig GetSwitchThemeConfig()
    {
        return GetConfig<SwitchThemeConfig>();
    }

    /// <summary>
    /// Returns the field set by ReadEquipmentGenerator, which is null before that table is read.
    /// </summary>
    public EquipmentGeneratorConfig GetEquipmentGeneratorConfig()
    {
        return equipmentGeneratorConfig;
    }

    public rot.config.RankingConfig GetRankingConfig()
    {
        return GetConfig<rot.config.RankingConfig>();
    }

    /// <summary>
    /// Returns the field set by ReadRandomDisplayNameConfig, which is null before that table is
    /// read.
    /// </summary>
    public RandomDisplayNameConfig GetRandomDisplayNameConfig()
    {
        return randomDisplayNameConfig;
    }

    public EventPremiumEventPackageConfig GetEventPremiumEventPackageConfig()
    {
        return GetConfig<EventPremiumEventPackageConfig>();
    }

    public rot.config.RewardSelectorConfig GetRewardSelectorConfig()
    {
        return GetConfig<rot.config.RewardSelectorConfig>();
    }

    /// <summary>
    /// Each call builds a new object from the text, replacing the previous one, then hands the same
    /// raw text to that object's SaveJson.
    /// </summary>
    private void ReadEquipmentGenerator(string text)
    {
        this.equipmentGeneratorConfig = JsonMapper.ToObject<EquipmentGeneratorConfig>(text);
        this.equipmentGeneratorConfig.SaveJson(text);
    }

    /// <summary>
    /// No LitJson mapping happens here. A new empty instance receives the raw text only through
    /// SaveJson, replacing any earlier instance.
    /// </summary>
    private void ReadRandomDisplayNameConfig(string text)
    {
        this.randomDisplayNameConfig = new RandomDisplayNameConfig();
        this.randomDisplayNameConfig.SaveJson(text);
    }
}
