/// <summary>
/// EMPTY is 0 and the default; NONE is last, with value 3.
/// </summary>
public enum CardViewType
{
	EMPTY,
	EQUIP,
	LOCK,
	NONE
}
