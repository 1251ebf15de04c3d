using rot.main.views.climibingtower;

/// <summary>
/// Arena team type.
/// </summary>
public enum ArenaTeamType
{
    /// <summary>
    /// ATTACK is 0, so an unset team type reads as ATTACK.
    /// </summary>
    ATTACK,
    DEFENSE,

    /// <summary>The arena popup's name for ATTACK, the attack team being the one selected.</summary>
    ATTACK_TEAM_SELECTION = ATTACK
}
