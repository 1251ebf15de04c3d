/// <summary>
/// Graphics quality tiers, rising from LOW at 0 to VERY_HIGH at 3.
/// </summary>
public enum GraphicsLevel
{
    LOW,
    MEDIUM,
    HIGH,
    VERY_HIGH
}
