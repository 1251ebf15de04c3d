/*
 * Ways to change the heroes in a team, NONE being the default.
 */
namespace rot.main.views.common
{
    public enum ChangeHeroInTeamMode
    {
        NONE,
        SWAP,
        ADD,
        DISMISS,
        DISMISS_ALL,
        DISASSEMBLE
    }
}
