namespace rot.config
{
    // Conditions an elite stage puts on the team.
    public enum EliteModeQuestKey
    {
        TEAM_SIZE,
        NO_SKILL,
        LOSS_HP,
        MOVE_SPEED,
        ATTACK_DELAY,
        ENEMIES_STATS
    }
}
