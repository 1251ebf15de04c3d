/// <summary>
/// Marks an entity as leader, boss or portal. NULL is an ordinary member with value 3, not a null
/// reference.
/// </summary>
public enum EntityTagType
{
    LEADER,
    BOSS,
    PORTAL,
    NULL
}
