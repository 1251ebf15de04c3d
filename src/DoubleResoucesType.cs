/// <summary>
/// Resources that can be doubled; NONE comes last, so its value is 3.
/// </summary>
public enum DoubleResoucesType
{
	GOLD, // = 0,
	HERO, // = 1,
	ITEM_ENHANCE, // = 2,
	NONE
}
