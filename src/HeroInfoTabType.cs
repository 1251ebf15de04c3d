/// <summary>
/// Tabs of the hero info view: overview, skill detail and stat detail.
/// </summary>
public enum HeroInfoTabType
{
    OverView,
    SkillDetail,
    StatDetail
}
