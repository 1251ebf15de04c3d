/// <summary>
/// Where a team-edit selection comes from: a slot or the inventory.
/// </summary>
public enum ModifyTeamObjectSelectType
{
    SLOT, INVENTORY
}
