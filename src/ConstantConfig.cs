// The game's constants (the "constant" object of the "ConfigConstant" table). Times are seconds
// unless a name says otherwise; arrays indexed by key are in UserData.KeyCode order.
public class ConstantConfig
{
    /// <summary>
    /// Keys a dungeon run costs; eliteModeKeyRequired beside it is the cost in elite mode, and both
    /// are plain values with no link to keyLimit in this class.
    /// </summary>
    public int dungeonKeyRequired { get; set; }
    public int eliteModeKeyRequired { get; set; }
    public int[] keyLimit { get; set; }
    public float[] newKeyGenerateTime { get; set; }
    public int[] teamSlotUnlockLevel { get; set; }
    public int maxClover { get; set; }
    public int sendClover { get; set; }
    public int maxEnchantLevel { get; set; }
    public int maxFormationEnhanceLv { get; set; }
    public int crusadeUnlockLevel { get; set; }
    /// <summary>
    /// Unlike the single crusadeUnlockLevel, towers take an array of unlock levels rather than one
    /// shared value.
    /// </summary>
    public int[] towerUnlockLevel { get; set; }
    public int secondArenaUnlockLevel { get; set; }
    public int secondArenaUnlockInitPoint { get; set; }
    public int secondVipMaxDailyCheckIn { get; set; }
    public int slotMachineMaxSessionPerDay { get; set; }
    public int slotMachineMaxSpinPerSession { get; set; }
    public int eventTwoOfAKindMaxFlipChancePerDay { get; set; }
    public int eventTwoOfAKindScenarioToFlipChanceRate { get; set; }
    public float eventFirstPurchaseGemMulValue { get; set; }
    public int multipleRaidMax { get; set; }
    public int highestPlayableDifficult { get; set; }
    public int autoplayChances { get; set; }
    public float autoPlayDelay { get; set; }
    public float arenaHpMultiply { get; set; }
    /// <summary>
    /// frameDefaultDeltaTime and newServerStatus are doubles, unlike the float timings above, so
    /// mixing them with float values needs an explicit cast.
    /// </summary>
    public double frameDefaultDeltaTime { get; set; }
    public int guildSloganMaxLenght { get; set; }
    public double newServerStatus { get; set; }
    public int reconnectUsersAvailableTimePeriodInSeconds { get; set; }
    /// <summary>
    /// The only 64-bit field here.
    /// </summary>
    public long secretShopDuration { get; set; }
    public int offlineModeKeyBonusForReadingDefenseLog { get; set; }
    public int tutorialShopProductId { get; set; }
    public int tutEquipmentShopProductId { get; set; }
    /// <summary>
    /// Each enable flag switches a feature on or off; one the table leaves unset keeps the bool
    /// default, false.
    /// </summary>
    public bool enableGiftCode { get; set; }
    public bool enableShopGem { get; set; }
    public bool enableShopSpecial { get; set; }
    public bool enableSpecialTreasure { get; set; }
    public bool enableSecondVip { get; set; }
    public bool enableRankingSystem { get; set; }
    public bool enableCheckIn { get; set; }
    public bool enableFirstTopup { get; set; }

    /// <summary>
    /// Returns the stored property unchanged, so it always agrees with tutorialShopProductId.
    /// </summary>
    public int GetTutorialShopProductId()
    {
        return tutorialShopProductId;
    }

    public int GetTutEquipmentShopProductId()
    {
        return tutEquipmentShopProductId;
    }
}
