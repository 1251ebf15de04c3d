// How a hero attacks; MELEE is 0.
public enum ATTACKTYPE
{
    MELEE,
    RANGE
}
