/*
 * Rule that decides whether a hero's HeroAdvanceStats meet its conditions.
 */
namespace rot.main.summon.internalservice
{
    public interface IGetHeroRule
    {
        bool IsSuitableConditions(HeroAdvanceStats heroAdvanceStats);
    }
}
