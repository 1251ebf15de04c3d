/// <summary>
/// Numbers effect paths by position from zero, covering status effects, buffs and debuffs, hit
/// reactions, auras, portals and indicators.
/// </summary>
public enum EffectPathIndex
{
    /// <summary>
    /// Only this member has an explicit value, and each later one is one above the member before
    /// it. So KnockbackEffectPath is 5 and PortalLockedPath is 28.
    /// </summary>
    PoisonEffectPath = 0,
    BurnEffectPath,
    ShockEffectPath,
    FreezeEffectPath,
    confuseEffectPath,
    KnockbackEffectPath,
    AtkSpeedUpPath,
    AtkPowerUpPath,
    CrtChanceUpPath,
    MoveSpeedUpPath,
    AtkSpeedDownPath,
    MoveSpeedDownPath,
    DefPowerUpPath,
    DefPowerDownPath,
    InvinciblePath,
    BeingHitPath,
    BeingCrtHitPath,
    PortalPath,
    SummonMemberPath,
    MobSpawnPath,
    LeaderAuraPath,
    MemberAuraPath,
    SwitchFriendPath,
    CoinHitPath,
    SoulHitPath,
    AtkPowerDown,
    NoEnemySpeedUp,
    ReturnMemberPath,
    PortalLockedPath,
	/// <summary>
	/// Inserting or removing any member above this one shifts every later value and leaves the
	/// trailing number comments wrong.
	/// </summary>
	StunEffectPath,         //29
    EleBurnBehit,           //30
    ElePoisonBehit,         //31
    EleFreezeBehit,         //32
    EleShockBehit,          //33
    HealBehit,              //34
    TargetIndicatorUnderFeet, //35
    LeaderDirectionIndicator, //36
    EnemyAuraPath,            //37
    AllyAuraPath,           //38
    IgnoreDefPath,          // 39
    RootedEffect,           // 40
    SilentEffect,           // 41
    NormalMeleeRes,         // 42
    NormalRangedRes,        // 43
    ReviveEffect,           // 44
    EleDarkBehit,           // 45
    
    /// <summary>
    /// The blank lines around these groups don't break the sequence, so BlockChanceUpEffect follows
    /// EleDarkBehit directly.
    /// </summary>
    BlockChanceUpEffect,    // 46
    DamageX5OnFrozenEffect,  // 47
    RemoveDebuffEffect,     // 48
    MysticChestDisappearEffect, // 49
    
    MarkedEffect,           // 50
    ForceAttackEffect,      // 51
    BlindEffect,            // 52
    CooldownReductionEffect,// 53
    LifeStealEffect,        // 54
    RegenarateEffect,       // 55
    AllResistDownEffect,    // 56
    DisablePassiveEffect,   // 57
    MoveAtkSpdDown,         // 58
    AmplifyEffect,          // 59
    /// <summary>
    /// TagEffect is the last member, so the enum holds 61 values, 0 through 60.
    /// </summary>
    TagEffect               // 60
}
