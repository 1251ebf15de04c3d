/*
 * Attack ranges, with melee as 0 and range as 1.
 */
namespace rot.main.views.climibingtower
{
    public enum AttackType
    {
        melee, //  = 0,
        range //  = 1
    }
}
