/// <summary>
/// States an AI-driven unit moves through, from summoning to death or suspension.
/// </summary>
public enum AIState
{
    SUMMON,
    IDLE,
    USE_SKILL,
    FOLLOW,
    MOVE_DIRECTION,
    MOVE_PATH,
    ATTACK,
    DIE,
    SUSPEND
};
