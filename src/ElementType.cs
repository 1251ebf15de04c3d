/// <summary>
/// Lists four elements plus None. None is last at 4, so default(ElementType) is BurnElement, not
/// None.
/// </summary>
public enum ElementType
{
	BurnElement, PoisonElement, FreezeElement, ShockElement, None
}
