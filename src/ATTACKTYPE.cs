// ArenaEntityTemplate spells the type of HeroAdvanceStats.ATTACKTYPE as AttackType, MemberTemplate
// as ATTACKTYPE: one enum under both names.
global using AttackType = ATTACKTYPE;

// How a hero attacks; MELEE is 0.
public enum ATTACKTYPE
{
    MELEE,
    RANGE
}
