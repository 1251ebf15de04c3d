/// <summary>
/// EMPTY is 0 and the default; NONE is 3. INVALID (4, added after them) is what the team edit
/// views name a place that is no card slot.
/// </summary>
public enum CardViewType
{
	EMPTY,
	EQUIP,
	LOCK,
	NONE,
	INVALID
}
