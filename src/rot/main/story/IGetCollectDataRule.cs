/*
 * Rule that decides whether an ICollectData entry meets its conditions.
 */
namespace rot.main.story
{
    public interface IGetCollectDataRule
    {
        bool IsSuitableConditions(ICollectData collectData);
    }
}
