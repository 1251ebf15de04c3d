/// <summary>
/// What a skill level-up changes: power, cooldown, chance, duration or Cookie.
/// </summary>
public enum SkillLevelUpType
{
    Power,
    CoolDown,
    Chance,
    Duration,   
    Cookie
}
